/*
 * Loads contract catalog rows for the chosen hotel or hotel group, can recalculate their day
 * prices, checks each hotel's dates for gaps, and exports the reservation grid to Excel or PDF.
 * Refresher is the entry point. It turns the radio-group choices into the ContractCatalogRequest
 * at CatalogRequestSource.List[0], fetches rows through api.ContractList and binds one row per
 * hotel and InitNumber to contractCatalogResponseBindingSource. When the PriceCalculating setting
 * is on, it then runs CalculatingContractPrices, validateData,
 * CalculateDayContractPriceToReservationDetail, AddCatalogByDayToGrid and Insert in turn.
 * ButtomAllCack totals the grid and may add a balancing row, and checkAllContracts runs the gap
 * check, which reports through ButtomMessage dialogs. The binding source and the combine field are
 * shared state that these methods read and change in place.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using BelteTix.Data;
using BelteTix.WebApiClient;
using Renlator.WebApiClient;
using BelteTix.Data.Enum;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Renlator.Library;
using DevExpress.Data;
using DevExpress.XtraReports;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BelteTix
{
    public partial class ContractCatalogList : Form
    {
        #region SizingSetings
        /// <summary>
        /// Only the Width of this size is read, through getPrevSize, as the base of the one-time
        /// width change in dockPanel3_Closed.
        /// </summary>
        private Size previousClientSize;
        /// <summary>
        /// Latch for dockPanel3_Closed. Once it is true, later calls return at once, so the form
        /// width is adjusted a single time.
        /// </summary>
        private bool resizeWasProcessed = false;
        /// <summary>
        /// Its Width is subtracted from the previous client width when dockPanel3_Closed works out
        /// the resize amount.
        /// </summary>
        private System.Windows.Forms.Panel panel3 = new System.Windows.Forms.Panel();
        private int getPrevSize() => previousClientSize.Width;
        #endregion
        /// <summary>
        /// Both export methods share this dialog. Each one sets the start folder, default name and
        /// filter before showing it, so neither depends on what the other left behind.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        /// <summary>
        /// Chooses which options object GetExportOptions builds. Only Excel and Pdf give options;
        /// any other value gives null.
        /// </summary>
        public Extent extend;
        #region Varibles
        public AgencyApi api { get; set; }
        public ContractQueue ContractQueue { get; set; }
        public DialogHandling Exist { get; set; }
        /// <summary>
        /// Refresher sets it from the Combine choice, mapping "all" (null) to false, and it is
        /// passed to api.ContractList. ButtomAllCack compares it with chBuyPrice.Checked and
        /// overwrites it with the checkbox state when they differ.
        /// </summary>
        private bool combine;

        #endregion
        #region EventHandlers
        #endregion

        #region Methods

        /// <summary>
        /// Copies the identifying fields of a catalog response into a new ReservationDetailInfo.
        /// BeginDate and EndDate become the check-in and check-out dates, and GroupId becomes
        /// OperatorGroupId. Price fields are left at their defaults.
        /// </summary>
        ReservationDetailInfo ReservationDetailInfoToCotractResponse(ContractCatalogResponse contractCatalogResponse)
        {
            ReservationDetailInfo reservationDetailInfo = new ReservationDetailInfo();
            reservationDetailInfo.RecId = contractCatalogResponse.RecId;
            reservationDetailInfo.HotelId = contractCatalogResponse.HotelId;
            reservationDetailInfo.Adult = contractCatalogResponse.Adult;
            reservationDetailInfo.Child = contractCatalogResponse.Child;
            reservationDetailInfo.Baby = contractCatalogResponse.Baby;
            reservationDetailInfo.BoardId = contractCatalogResponse.BoardId;
            reservationDetailInfo.OperatorId = contractCatalogResponse.OperatorId;
            reservationDetailInfo.CheckinDate = contractCatalogResponse.BeginDate;
            reservationDetailInfo.CheckOutDate = contractCatalogResponse.EndDate;
            reservationDetailInfo.MarketId = contractCatalogResponse.MarketId;
            reservationDetailInfo.OperatorGroupId = contractCatalogResponse.GroupId;
            return reservationDetailInfo;
        }
        #region ExcelPDF
        /// <summary>
        /// For Excel it returns WYSIWYG xls options that route every cell through
        /// exportOptions_CustomizeCell. For Pdf it returns options with the highest JPEG quality.
        /// Callers cast the result to their own format, so extend must match the export being run
        /// before this is called.
        /// </summary>
        ExportOptionsBase GetExportOptions(string fileName)
        {
            if (extend == Extent.Excel)
            {
                XlsExportOptionsEx exportOptions = new XlsExportOptionsEx();
                // The handler colors each data cell by the row's RecordSource.
                exportOptions.CustomizeCell += new DevExpress.Export.CustomizeCellEventHandler(exportOptions_CustomizeCell);
                exportOptions.ExportType = DevExpress.Export.ExportType.WYSIWYG;
                return exportOptions;
            }
            if (extend == Extent.Pdf)
            {
                var options = new PdfExportOptions();
                options.ImageQuality = PdfJpegImageQuality.Highest;
                return options;
            }
            return null;
        }
        private void ExportSelectionToExcel()
        {
            // Starts in the SDocument folder under the configured path, and falls back to
            // C:\Renlator when that folder does not exist.
            string path = BelteTix.Properties.Settings.Default.path + @"\SDocument";
            if (!Directory.Exists(path)) { path = @"C:\Renlator"; }
            saveFileDialog1.InitialDirectory = path;
            saveFileDialog1.FileName = "Contract" + DateTime.Now.ToShortDateString();
            saveFileDialog1.Filter = "xlsx files (*.xlsx)|*.xlsx";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;
                try
                {
                    // The auto-filter row is cleared first so the file holds every row, not just
                    // the ones filtered on screen. The cleared filter stays cleared after the
                    // export.
                    gridView4.ResetColumnsFilter();
                    gridView4.ExportToXls(fileName, (XlsExportOptions)GetExportOptions(fileName));

                    // Opens the written file with the program the shell links to its extension.
                    // Any exception from the export or the open is shown as a message box and goes
                    // no further.
                    Process.Start(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }
        private void ExportSelectionToPdf()
        {
            string path = BelteTix.Properties.Settings.Default.path + @"\SDocument";
            if (!Directory.Exists(path)) { path = @"C:\Renlator"; }
            saveFileDialog1.InitialDirectory = path;
            saveFileDialog1.FileName = "Contract" + DateTime.Now.ToShortDateString();
            saveFileDialog1.Filter = "Pdf files (*.pdf)|*.pdf";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;

                try
                {
                    // Sets a fixed print layout: the confirmation, extras, notes, invoice,
                    // calculation and due-date bands are hidden, the hotel, room, pax and region
                    // columns are shown, and check-in and check-out move to visible positions 5
                    // and 6. These changes stay on gridView4 after the export returns.
                    colOpConfirmeDate.Visible = false;
                    colHtConfirme.Visible = false;
                    colOpConfirme.Visible = false;
                    colHtConfirmeDate.Visible = false;
                    colCheckinDate.Visible = true;
                    colCheckOutDate.Visible = true;
                    gridBand13.Visible = false;
                    colPacketRemark.Visible = false;
                    gridBand15.Visible = false;
                    gridBand16.Visible = false;
                    gridBand17.Visible = false;
                    gridBand18.Visible = false;
                    gridBand19.Visible = false;
                    gridBand10.Visible = false;
                    gridBand13.Visible = false;
                    gridBand7.Visible = true;
                    colMainRegionId.Visible = true;
                    colRegionId.Visible = true;
                    colSubRegionId.Visible = true;
                    colOptionDate.Visible = true;
                    colOrderNumber.Visible = true;
                    colHotelId.Visible = true;
                    colAdult.Visible = true;
                    colChild.Visible = true;
                    colBaby.Visible = true;
                    colBoardId.Visible = true;
                    colRoomTypeId.Visible = true;
                    colMarketId.Visible = true;
                    colOperatorGroupId.Visible = true;
                    colReservation2.Visible = true;
                    bndTotalPax.Visible = true;
                    colCheckinDate.VisibleIndex = 5;
                    colCheckOutDate.VisibleIndex = 6;
                    // The group panel is hidden and all details are expanded in the print output.
                    gridView4.OptionsView.ShowGroupPanel = false;
                    gridView4.OptionsPrint.ExpandAllDetails = true;
                    gridView4.ResetColumnsFilter();
                    gridView4.ExportToPdf(fileName, (PdfExportOptions)GetExportOptions(fileName));

                    Process.Start(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }

        }
        /// <summary>
        /// Only data-area cells are styled. A row whose RecordSource is 1 gets white text on blue,
        /// and every other row black on white. Setting Handled makes the exporter use this
        /// formatting.
        /// </summary>
        void exportOptions_CustomizeCell(DevExpress.Export.CustomizeCellEventArgs e)
        {

            if (e.AreaType != DevExpress.Export.SheetAreaType.DataArea) return;
            ReservationDetailInfo transfer = gridView4.GetRow(e.RowHandle) as ReservationDetailInfo;
            e.Formatting.BackColor = transfer.RecordSource == 1 ? System.Drawing.Color.Blue : System.Drawing.Color.White;
            // Formatting.Font can be null, so a font object is created before its color is set.
            if (e.Formatting.Font == null) e.Formatting.Font = new DevExpress.Export.Xl.XlCellFont();
            e.Formatting.Font.Color = transfer.RecordSource == 1 ? System.Drawing.Color.White : System.Drawing.Color.Black;
            e.Handled = true;
        }
        #endregion
        /// <summary>
        /// For a hotel whose HotelTypeId is 5 or more, the row's group is removed and totals are
        /// refreshed with no price call. Otherwise the day count of the row is compared with the
        /// day count of the request. If the request span is not longer, the group is only removed.
        /// If it is longer, the group is removed, one detail is priced from the request filters
        /// plus the row's board and room count, and its breakdown is added for day indexes
        /// matchingday and matchingday minus 1.
        /// </summary>
        private void validateData(ContractCatalogResponse selected)
        {
            if (Modul.BaseDataSource.GetHotels().Find(x => x.RecId == (int)selected.HotelId).HotelTypeId >= 5)
            {
                DeleteCack(selected);
                ButtomAllCack();
                return;
            }
            MethodsStatic method = new MethodsStatic();
            int matchingday = method.DayCont(selected.BeginDate, selected.EndDate);
            // This is the request object the filter lookups are bound to through their Tag
            // bindings.
            ContractCatalogRequest ContractCall = CatalogRequestSource.List[0] as ContractCatalogRequest;
            int day = method.DayCont(ContractCall.BeginDate, ContractCall.EndDate);
            if (day <= matchingday)  DeleteCack(selected);
            else
            {
                DeleteCack(selected);
                ReservationDetailInfo Detail = new ReservationDetailInfo();
                Detail.OperatorId = ContractCall.OperatorId;
                Detail.MarketId = ContractCall.MarketId;
                Detail.OperatorGroupId = ContractCall.OperatorGroupId;
                Detail.HotelId = ContractCall.HotelId;
                Detail.CheckinDate = ContractCall.BeginDate;
                Detail.CheckOutDate = ContractCall.EndDate;
                Detail.BoardId = selected.BoardId;
                // The row's RoomNumber becomes the detail's room code as text.
                Detail.RoomCode = selected.RoomNumber.ToString();
                Detail.RecordUser = AppData.AuthUser.UserName;
                BindingList<ReservationDetailInfo> reservationDetails = new BindingList<ReservationDetailInfo>();
                reservationDetails.ThreadSafeAdd(Detail);
                // Worked example: if DayCont gives 3 for the row and 7 for the request, count is
                // 4, so AddCatalogByDayToGrid runs with day 3 and then with day 2.
                int count = matchingday + 1;
                // Only details whose ReservationStatus equals Inserted are priced, so this list
                // yields an entry only when the new detail starts in that state.
                ReservationDetailInfo[] reservationDetailInfos =
                   CalculateDayContractPriceToReservationDetail(reservationDetails).ToArray();
                AddCatalogByDayToGrid(reservationDetailInfos, count - 1);
                AddCatalogByDayToGrid(reservationDetailInfos, count - 2);
            }
          
            ButtomAllCack();
        }
        /// <summary>
        /// Removes every row with the same HotelId and InitNumber as the given one, not just that
        /// row. The matches are copied with ToList first, so removing them does not change the
        /// sequence while it is being enumerated.
        /// </summary>
        private void DeleteCack(ContractCatalogResponse selected)
        {
            foreach (ContractCatalogResponse respons in contractCatalogResponseBindingSource.List.OfType<ContractCatalogResponse>().Where(x => x.HotelId == selected.HotelId && x.InitNumber == selected.InitNumber).ToList())
                contractCatalogResponseBindingSource.Remove(respons);
        }
        /// <summary>
        /// For each priced detail it walks the Breakdown list and handles every entry from
        /// zero-based index day onward. This is because count grows only while it differs from day.
        /// Example: with day 2 and five entries, entries 0 and 1 raise count to 2, and entries 2, 3
        /// and 4 are all turned into rows.
        /// </summary>
        private void AddCatalogByDayToGrid(ReservationDetailInfo[] reservationDetails,int day)
        {
            foreach (ReservationDetailInfo detailInfo in reservationDetails)
            {
                // These totals are declared per detail, not per breakdown entry, so a value set by
                // one matched entry is still there when the next matched entry is checked.
                decimal totalbuy = 0, totalsale = 0;
                int count = 0;
                foreach (ReservationDetailInfo Detail in detailInfo.Breakdown)
                    if (day == count)
                    {
                        // Each added day first removes the hotel's row of that day that an earlier
                        // pass added, if the list holds one. Insert below then puts the new row at
                        // position 0.
                        contractCatalogResponseBindingSource.Remove(contractCatalogResponseBindingSource.List.OfType<ContractCatalogResponse>().FirstOrDefault(x => x.HotelId == Detail.HotelId && x.RecordSource == (byte)RecordSource.FRKLC && x.BeginDate == Detail.CheckinDate));
                        ContractCatalogResponse catalogResponse = new ContractCatalogResponse();
                        catalogResponse.HotelId = Detail.HotelId.GetValueOrDefault();
                        catalogResponse.Ctype = Detail.BoardPrice;
                        catalogResponse.CurrencyId = Detail.Currency.RecId;
                        catalogResponse.RecordSource = (byte)RecordSource.FRKLC;
                        catalogResponse.RoomNumber = Detail.RoomNumber;
                        catalogResponse.GroupRemark = Detail.OperatorGroup;
                        catalogResponse.MarketRemark = Detail.Market.Name;
                        catalogResponse.VatType = (int)Detail.VatRate;
                        // The row covers one day: both BeginDate and EndDate are the entry's
                        // check-in date. A missing check-in gives 1 January 2000.
                        catalogResponse.BeginDate = Detail.CheckinDate.HasValue ? Detail.CheckinDate.Value : new DateTime(2000, 1, 1);
                        catalogResponse.EndDate = Detail.CheckinDate.HasValue ? Detail.CheckinDate.Value : new DateTime(2000, 1, 1);
                        catalogResponse.OperatorRemark = Detail.OperatorRemark;
                        catalogResponse.CatalogAmount = Detail.BuyKbPrice;
                        catalogResponse.CollectAmount = Detail.CollectAmount;
                        catalogResponse.BuyKb = Detail.BuyKbPrice;
                        catalogResponse.PricePeriod = Detail.Pricing;
                        catalogResponse.CompanyId = AppData.Company.RecId;
                        catalogResponse.AccommodationDiscount = Detail.Discount;
                        catalogResponse.ReservationAmount = Detail.IsReservation ? 1 : 0;
                        catalogResponse.IsUsed = 0;
                        if (Detail.IsBuy)
                        {
                            // Math.Round with two places uses banker's rounding, so 12.345 becomes
                            // 12.34 and 12.355 becomes 12.36.
                            catalogResponse.Amount = totalbuy = Math.Round((decimal)Detail.BuyAmount.GetValueOrDefault(), 2);
                            // Insert is called once for a buy amount and again for a sale amount
                            // when the entry has both.
                            Insert(catalogResponse);
                        }

                        if (Detail.IsSale)
                        {
                            catalogResponse.Amount = totalsale = Math.Round(Detail.SaleAmount, 2); ;
                            Insert(catalogResponse);
                        }
                        // When both totals are zero, a zero-amount row is still inserted, so the
                        // day appears in the grid.
                        if (Math.Abs(totalbuy) + Math.Abs(totalsale) == 0)
                        {
                            catalogResponse.Amount = 0;
                            Insert(catalogResponse);
                        }
                    }
                    else  count++;
            }
            // Both grids refit their column widths to the changed data.
            gridView1.BestFitColumns();
            gridView4.BestFitColumns();
        }

        /// <summary>
        /// Runs each ValidationRules setter on the row, in this fixed order, before it enters the
        /// list. Index 0 puts every inserted row at the top, so the newest one comes first.
        /// </summary>
        private void Insert(ContractCatalogResponse catalogResponse)
        {
            ValidationRules.SetOperatorId(catalogResponse);
            ValidationRules.SeTMarketId(catalogResponse);
            ValidationRules.SetMarket(catalogResponse);
            ValidationRules.SetOperator(catalogResponse);
            ValidationRules.SetOperatorGroupId(catalogResponse);
            ValidationRules.SetOperatorGroup(catalogResponse);
            ValidationRules.SetBoard(catalogResponse);
            ValidationRules.SetSeason(catalogResponse);
            ValidationRules.SetContractType(catalogResponse);
            ValidationRules.SetHTConfirme(catalogResponse);
            ValidationRules.SetOPConfirme(catalogResponse);
            ValidationRules.SetReservationType(catalogResponse);
            ValidationRules.SetAuthority(catalogResponse);
            ValidationRules.SetCurrency(catalogResponse);
            ValidationRules.SetHotel(catalogResponse);
            contractCatalogResponseBindingSource.Insert(0, catalogResponse);
        }

       #endregion
        /// <summary>
        /// Reads the filters, fetches catalog rows, binds them, saves them, can price them, then
        /// refreshes layout, totals and the gap check. It returns without doing anything when the
        /// HotelGroup setting is on and neither a hotel group nor a hotel is chosen.
        /// </summary>
        void Refresher()
        {
            BindingList<ContractCatalogResponse> contractList = new BindingList<ContractCatalogResponse>();
            ContractCatalogRequest ContractCall = CatalogRequestSource.List[0] as ContractCatalogRequest;
            if (OtelGrplookUpEdit1.EditValue == null && searchLookUpEdit1.EditValue == null && BelteTix.Properties.Settings.Default.HotelGroup) return;
            // Buy/sale choice: index 0 sets Combine false, 1 sets true and 2 sets null for both.
            // Any other index keeps the earlier value.
            switch (rdBuySale.SelectedIndex)
            {
                case 0:
                    ContractCall.Combine = false;
                    break;
                case 1:
                    ContractCall.Combine = true;
                    break;
                case 2:
                    ContractCall.Combine = null;
                    break;
            }
            // A null Combine, the "all" choice, reaches the API as false.
            combine = ContractCall.Combine.HasValue ? ContractCall.Combine.Value : false;
            // Index 0, 1 or 2 of the usage choice is sent as IsUsed 0, 1 or 2.
            switch (radioGroup1.SelectedIndex)
            {
                case 0:
                    ContractCall.IsUsed = 0;
                    break;
                case 1:
                    ContractCall.IsUsed = 1;
                    break;
                case 2:
                    ContractCall.IsUsed = 2;
                    break;
            }

            MethodsStatic method = new MethodsStatic();
            int matchingday = method.DayCont(ContractCall.BeginDate, ContractCall.EndDate);
            // Both counts come from the same dates and are equal, so the day >= matchingday test
            // in CalculatingContractPrices holds on every pass.
            int day = method.DayCont(ContractCall.BeginDate, ContractCall.EndDate);

            // The wait dialog stays open only while the API calls run. It is disposed before
            // binding and price calculation start.
            using (DevExpress.Utils.WaitDialogForm fm = new DevExpress.Utils.WaitDialogForm("", BelteTix.Properties.Resources.CalculatingPrices))
            {
                // The group branch runs only when a group is chosen, no single hotel is chosen and
                // the HotelGroup setting is on. Every other case queries the single HotelId from
                // the request.
                if (OtelGrplookUpEdit1.EditValue != null  && searchLookUpEdit1.EditValue == null && BelteTix.Properties.Settings.Default.HotelGroup)
                { 
                    HotelService hotelService = new HotelService(AppData.AuthUser);
                    // The group's hotels are looked up by the lookup's display text, not by its
                    // value.
                    List<Hotel> rooms = hotelService.GetHotelGroupHotels(OtelGrplookUpEdit1.Text);
                    foreach (Hotel hot in rooms)
                    {
                        // The day count sent is matchingday + 2. A span that DayCont counts as 7
                        // is sent as 9.
                        List<ContractCatalogResponse> Calogs = api.ContractList(ContractCall.OperatorId, hot.RecId, ContractCall.MarketId, ContractCall.OperatorGroupId, ContractCall.BeginDate, ContractCall.EndDate, ContractCall.SeasonId, ContractCall.IsUsed, combine, matchingday + 2);
                        // Hotels with HotelTypeId 5 or more keep every returned row. Other hotels
                        // keep only rows with a CatalogAmount above zero. Find throws if the hotel
                        // is missing from the base data source.
                        if (Modul.BaseDataSource.GetHotels().Find(x => x.RecId == hot.RecId).HotelTypeId >= 5) foreach (ContractCatalogResponse response in Calogs) contractList.ThreadSafeAdd(response);
                        else  foreach (ContractCatalogResponse response in Calogs) if (response.CatalogAmount > 0) contractList.ThreadSafeAdd(response);
                    }
                }
                else
                {
                    List<ContractCatalogResponse> Calogs = api.ContractList(ContractCall.OperatorId, ContractCall.HotelId, ContractCall.MarketId, ContractCall.OperatorGroupId, ContractCall.BeginDate, ContractCall.EndDate, ContractCall.SeasonId, ContractCall.IsUsed, combine, matchingday + 2);
                    if (Modul.BaseDataSource.GetHotels().Find(x => x.RecId == ContractCall.HotelId).HotelTypeId >= 5) foreach (ContractCatalogResponse response in Calogs) contractList.ThreadSafeAdd(response);
                    else foreach (ContractCatalogResponse response in Calogs) if (response.CatalogAmount > 0) contractList.ThreadSafeAdd(response);
                }
            }

            // The grid shows only the first row of each HotelId and InitNumber pair, in the order
            // the API returned them.
            contractCatalogResponseBindingSource.DataSource = contractList.GroupBy(x => new { x.HotelId, x.InitNumber}).Select(x => x.First());
            // The bulk insert gets the full filtered list, including the duplicate pairs that the
            // grid binding leaves out.
            using(BulkInsert insert = new BulkInsert(AppData.AuthUser))
            insert.ContractCatalogResponse(contractList);
            // Price recalculation runs only when the PriceCalculating setting is on.
            if (BelteTix.Properties.Settings.Default.PriceCalculating) CalculatingContractPrices(day,matchingday);

            // The handler is called directly with null arguments to make the one-time width
            // adjustment after the first load.
            dockPanel3_Closed(null, null);
            gridView1.BestFitColumns();
            gridView4.BestFitColumns();
            // Clears the column summaries and runs the date-gap check, which can open message
            // dialogs.
            checkAllContracts();
            // Makes bound controls re-read the current item after the list has changed.
            contractCatalogResponseBindingSource.ResetCurrentItem();  
        }
        /// <summary>
        /// The outer loop runs day + 1 times, so day 3 gives four passes. Each pass validates the
        /// first row of each InitNumber among rows not yet marked IsCaldulated. The rows are copied
        /// with ToList first, because validateData removes rows from and adds rows to the same
        /// list.
        /// </summary>
        public void CalculatingContractPrices(int day, int matchingday)
        {
            for (int i = day; i >= 0; i--)
            {
                if (day >= matchingday)
                    foreach (ContractCatalogResponse sel in contractCatalogResponseBindingSource.List.OfType<ContractCatalogResponse>().Where(x => !x.IsCaldulated).GroupBy(x => x.InitNumber).Select(x=>x.First()).ToList())
                 validateData(sel);
            }
        }
        /// <summary>
        /// Prices each detail whose status is Inserted through AppData.AgencyService and copies the
        /// buy and sale results onto it. It then sets per-day ex-VAT values on the detail and on
        /// each breakdown entry. A DetailException is collected into one message, and that detail
        /// is left out of the returned list. Any other exception leaves the method.
        /// </summary>
        public List<ReservationDetailInfo> CalculateDayContractPriceToReservationDetail(BindingList<ReservationDetailInfo> reservationDetailBindingList)
        {
            List<ReservationDetailInfo> messageS = new List<ReservationDetailInfo>();
            string mes = "";
            foreach (ReservationDetailInfo reservationDetail in reservationDetailBindingList.Where(x => x.ReservationStatus == (int)DbRowSatus.Inserted).ToList())
            {
                // The breakdown is cleared before the call, so a detail whose pricing fails keeps
                // no old breakdown.
                reservationDetail.Breakdown = null;
                CurrencyConvertRequest currencyConvertReques = new CurrencyConvertRequest();
                currencyConvertReques.Amount = 1;
                currencyConvertReques.SourceCurrencyId = Currency.CurrencyEUR.RecId;
                currencyConvertReques.BeginDate = (DateTime)reservationDetail.CheckinDate;
                currencyConvertReques.EndDate = (DateTime)reservationDetail.CheckOutDate;
                // The euro rate for the stay is the Value of the last conversion entry. It is
                // replaced later by the RealEuroRate the price service returns.
                reservationDetail.RealEuroRate = AppData.ExchangeRateClient.GetConvertedAmount(currencyConvertReques).LastOrDefault().Value;
                // The foreign amount is the inverse of the rate: a rate of 1.25 gives 0.8. A zero
                // rate throws DivideByZeroException, which is not caught here.
                decimal amount = 1 / reservationDetail.RealEuroRate;
                ReservationRequest request = new ReservationRequest();
                request.IsSale = false;
                request.ChildAgesDef = reservationDetail.ChildAges;
                // Child ages are sorted ascending in place before the request is sent.
                Array.Sort(request.ChildAgesDef);
                request.ReservationDetailInfo = reservationDetail;
                request.Foreign.Add(new Foreign() { IsSale = false, Amount = amount, Currency = Currency.CurrencyEUR, CurrencyID = Currency.CurrencyEUR.RecId, Rate = reservationDetail.RealEuroRate });
                try
                {
                    ReservationResponse response = AppData.AgencyService.CalculateReservationPrice(request);
                    reservationDetail.BuyAmount = response.BuyAmount;
                    reservationDetail.BuyArrivalTransferPrice = response.ArrivalTransferPrice;
                    reservationDetail.BuyArrivalTransferCurrencyId = response.ArrivalTransferCurrency.RecId;
                    reservationDetail.BuyArrivalTransferCurrency = response.ArrivalTransferCurrency;
                    reservationDetail.BuyContractCurrencyId = response.ContractCurrencyID;
                    reservationDetail.BuyContractCurrency = response.ContractCurrency;
                    reservationDetail.BuyHotelExtraCurrencyId = response.BuyHotelExtraCurrencyID;
                    reservationDetail.BuyHotelExtraCurrency = response.BuyHotelExtraCurrency;
                    reservationDetail.BuyHotelExtraPrice = (double)response.BuyHotelExtraPrice;
                    reservationDetail.BuyPacketExtraCurrencyId = response.BuyPacketExtraCurrencyID;
                    reservationDetail.BuyPacketExtraCurrency = response.BuyPacketExtraCurrency;
                    reservationDetail.BuyPacketExtraPrice = response.BuyPacketExtraPrice;
                    reservationDetail.RealEuroRate = response.RealEuroRate;
                    reservationDetail.VatRate = response.VatRate;
                    reservationDetail.ReservationRemark = response.RemarkItems;
                    reservationDetail.PriceId = response.PriceId;
                    reservationDetail.ExVatBuyAmount = response.ExVatBuyAmount;
                    reservationDetail.ExVatBuyArrivalTransferPrice = response.ExVatBuyArrivalTransferPrice;
                    reservationDetail.ExVatBuyHotelExtraPrice = response.ExVatBuyHotelExtraPrice;
                    reservationDetail.ExVatBuyPacketExtraPrice = response.ExVatBuyPacketExtraPrice;
                    reservationDetail.Authority = response.Authority;
                    reservationDetail.BoardPrice = response.BoardPrice;
                    reservationDetail.RoomPrice = response.RoomPrice;
                    reservationDetail.HotelConfirmed = response.HotelConfirmed;
                    reservationDetail.OpConfirmed = response.OpConfirmed;
                    reservationDetail.SaleAmount = response.SaleAmount;
                    reservationDetail.SaleArrivalTransferPrice = response.ArrivalTransferPrice;
                    reservationDetail.SaleArrivalTransferCurrencyId = response.ArrivalTransferCurrency.RecId;
                    reservationDetail.SaleArrivalTransferCurrency = response.ArrivalTransferCurrency;
                    reservationDetail.SaleContractCurrencyId = response.ContractCurrencyID;
                    reservationDetail.SaleContractCurrency = response.ContractCurrency;
                    reservationDetail.SaleHotelExtraCurrencyId = response.SaleHotelExtraCurrencyID;
                    reservationDetail.SaleHotelExtraCurrency = response.SaleHotelExtraCurrency;
                    reservationDetail.SaleHotelExtraPrice = response.SaleHotelExtraPrice;
                    reservationDetail.SalePacketExtraCurrencyId = response.SalePacketExtraCurrencyID;
                    reservationDetail.SalePacketExtraCurrency = response.SalePacketExtraCurrency;
                    reservationDetail.SalePacketExtraPrice = response.SalePacketExtraPrice;
                    reservationDetail.ExVatSaleAmount = response.ExVatSaleAmount;
                    reservationDetail.ExVatSaleArrivalTransferPrice = response.ExVatSaleArrivalTransferPrice;
                    reservationDetail.ExVatSaleHotelExtraPrice = response.ExVatSaleHotelExtraPrice;
                    reservationDetail.ExVatSalePacketExtraPrice = response.ExVatSalePacketExtraPrice;
                    reservationDetail.IsBuy = response.IsBuy;
                    reservationDetail.IsSale = response.IsSale;
                    // Setting the status to None means a second call on the same list skips this
                    // detail.
                    reservationDetail.ReservationStatus = (int)DbRowSatus.None;
                    reservationDetail.SaleCaclUser = AppData.AuthUser.UserName;
                    reservationDetail.BuyCalcUser = AppData.AuthUser.UserName;
                    reservationDetail.BuyCalcDate = DateTime.Now;
                    reservationDetail.SaleCalcDate = DateTime.Now;
                    // Both due dates are the check-in date when it is still in the future, and
                    // otherwise the current time.
                    reservationDetail.BuyDueDate = this.BuyPaymentDueDate(reservationDetail);
                    reservationDetail.SaleDueDate = this.SalePaymentDueDate(reservationDetail);
                    // BuyKbPrice is the buy amount minus transfer, hotel extra and packet extra.
                    // Example: 500 - (30 + 20 + 10) = 440.
                    reservationDetail.BuyKbPrice = (decimal)response.BuyAmount - (response.ArrivalTransferPrice + response.BuyHotelExtraPrice + response.BuyPacketExtraPrice);
                    reservationDetail.CatalogAmount = response.CatalogPayment;
                    reservationDetail.CollectAmount = response.CollectAmount;
                    reservationDetail.Breakdown = response.BreakdownCatalog;
                    // Uses the room price entry with the highest OrderBy in the request's sale
                    // room price list, as read after the service call.
                    var LastOrder = request.ReservationRoomPriceInfoSale.OrderBy(x => x.OrderBy).ToList().LastOrDefault();
                    messageS.Add(reservationDetail);
                    // The extras below are divided by this pax count, so a detail with zero pax
                    // throws DivideByZeroException for the decimal division.
                    decimal totalPax = reservationDetail.TotalPax();
                    // Every breakdown entry gets the same room-plus-board per-day value taken from
                    // LastOrder, while extras are split from each entry's own prices. Example:
                    // room 40 and board 10 at rate 1.1 give 44 + 11 = 55.00, and a transfer of 100
                    // over 4 pax gives 25.00.
                    if (reservationDetail.IsBuy) {
                        foreach (ReservationDetailInfo Detail in reservationDetail.Breakdown)
                        {
                            Detail.ExVatBuyAmount = insErt(((LastOrder.AppliedBuyRoomPricePerDay * reservationDetail.RealEuroRate) + (LastOrder.AppliedBuyBoardPricePerDay * reservationDetail.RealEuroRate)));
                            Detail.ExVatBuyArrivalTransferPrice = insErt(((decimal)Detail.ArrivalTransferPrice.GetValueOrDefault() / totalPax));
                            Detail.ExVatBuyHotelExtraPrice = insErt(((decimal)Detail.BuyHotelExtraPrice.GetValueOrDefault() / totalPax));
                            Detail.ExVatBuyPacketExtraPrice = insErt((Detail.BuyPacketExtraPrice / totalPax));
                        }
                        reservationDetail.ExVatBuyAmount = insErt(((LastOrder.AppliedBuyRoomPricePerDay * reservationDetail.RealEuroRate) + (LastOrder.AppliedBuyBoardPricePerDay * reservationDetail.RealEuroRate)));
                        reservationDetail.ExVatBuyArrivalTransferPrice = insErt(((decimal)reservationDetail.ArrivalTransferPrice.GetValueOrDefault() / totalPax));
                        reservationDetail.ExVatBuyHotelExtraPrice = insErt(((decimal)reservationDetail.BuyHotelExtraPrice.GetValueOrDefault() / totalPax));
                        reservationDetail.ExVatBuyPacketExtraPrice = insErt((reservationDetail.BuyPacketExtraPrice / totalPax));
                    }
                    // The sale side repeats the buy steps with the applied sale per-day prices and
                    // the sale extras.
                    if (reservationDetail.IsSale) {
                        foreach (ReservationDetailInfo Detail in reservationDetail.Breakdown)
                        {
                            Detail.ExVatSaleAmount = insErt(((LastOrder.AppliedSaleRoomPricePerDay * reservationDetail.RealEuroRate) + (LastOrder.AppliedSaleBoardPricePerDay * reservationDetail.RealEuroRate)));
                            Detail.ExVatSaleArrivalTransferPrice = insErt(((decimal)Detail.ArrivalTransferPrice.GetValueOrDefault() / totalPax));
                            Detail.ExVatSaleHotelExtraPrice = insErt(((decimal)Detail.SaleHotelExtraPrice.GetValueOrDefault() / totalPax));
                            Detail.ExVatSalePacketExtraPrice = insErt(((decimal)Detail.SalePacketExtraPrice.GetValueOrDefault() / totalPax));
                        }
                        reservationDetail.ExVatSaleAmount = insErt(((LastOrder.AppliedSaleRoomPricePerDay * reservationDetail.RealEuroRate) + (LastOrder.AppliedSaleBoardPricePerDay * reservationDetail.RealEuroRate)));
                        reservationDetail.ExVatSaleArrivalTransferPrice = insErt(((decimal)reservationDetail.ArrivalTransferPrice.GetValueOrDefault() / totalPax));
                        reservationDetail.ExVatSaleHotelExtraPrice = insErt(((decimal)reservationDetail.SaleHotelExtraPrice.GetValueOrDefault() / totalPax));
                        reservationDetail.ExVatSalePacketExtraPrice = insErt(((decimal)reservationDetail.SalePacketExtraPrice.GetValueOrDefault() / totalPax));
                    }
                }
                catch (DetailException detailException)
                {
                    // Each failed stay adds one block of hotel, stay date, room, board and user
                    // lines.
                    mes+=("Hotel : " + detailException.StayInfo.Hotel.HotelName + "\n");
                    mes+=("StayDate : " + detailException.StayInfo.Stay + "\n");
                    mes+=("Room : " + detailException.StayInfo.Room.RoomCode + " - " + detailException.StayInfo.Room.RoomName + "\n");
                    mes+=("Board : " + detailException.StayInfo.Board.BoardCode + " - " + detailException.StayInfo.Board.BoardName + "\n");
                    mes+=("User : " + detailException.StayInfo.AuthUser.FullName + "\n");
                  
                }
            }
            // All failures are reported together in a single message box after the loop.
            if (mes != "") MessageBox.Show(mes, "Error");
            return messageS;
        }
        /// <summary>
        /// Rounds to two decimal places with banker's rounding, so 0.125 becomes 0.12.
        /// </summary>
        private decimal insErt(decimal prices)
        {
            decimal value = Math.Round(prices, 2);
            return value;
        }
        /// <summary>
        /// A future check-in is returned as it is. A past, current or missing check-in gives the
        /// current time. Example: a check-in yesterday gives now.
        /// </summary>
        private DateTime BuyPaymentDueDate(ReservationDetailInfo reservation, DateTime? sourceDate = null)
        {
            DateTime cin = reservation.CheckinDate ?? DateTime.Now;
            if (cin <= DateTime.Now) return DateTime.Now;
            return cin;
        }
        /// <summary>
        /// Uses the same rule as the buy due date: a future check-in date, otherwise the current
        /// time.
        /// </summary>
        private DateTime SalePaymentDueDate(ReservationDetailInfo reservation, DateTime? sourceDate = null)
        {

            DateTime cin = reservation.CheckinDate ?? DateTime.Now;
            if (cin <= DateTime.Now) return DateTime.Now;
            return cin;
        }

        /// <summary>
        /// Runs only when gridView1 has rows and the catalogTotalView setting is off. Sale amount,
        /// catalog amount and collect amount are summed only over sale rows whose IsUsed is 0.
        /// Reservation amount and discount are summed over all rows. If chBuyPrice matches combine,
        /// the footer is set up. Otherwise a balancing row is built and inserted.
        /// </summary>
        private void ButtomAllCack()
        {
            if (gridView1.DataRowCount > 0 && !Configuration.catalogTotalView)
            {
                int rowCountz;
                decimal totalSaleAmount = 0, totalReservationAmount = 0, totalAccommodationDiscount = 0,
                    totalcatalogamount = 0, totalcompelled = 0;
                rowCountz = 0;
                while (rowCountz < gridView1.DataRowCount)
                {
                    // The loop index is used as the row handle to read each data row.
                    ContractCatalogResponse contract =  gridView1.GetRow(rowCountz) as ContractCatalogResponse;
                    // This if covers only the next statement. The reservation amount and discount
                    // lines below count every row.
                    if (contract.IsUsed == 0)
                    totalSaleAmount += contract.BuySale == (Int32)BuySale.Satış ? contract.Amount : 0;
                    totalReservationAmount += contract.ReservationAmount.GetValueOrDefault();
                    totalAccommodationDiscount += contract.AccommodationDiscount;
                    if (contract.IsUsed == 0)
                    totalcatalogamount += contract.BuySale == (Int32)BuySale.Satış ? contract.CatalogAmount.GetValueOrDefault() : 0;
                    if (contract.IsUsed == 0)
                    totalcompelled += contract.BuySale == (Int32)BuySale.Satış ? contract.CollectAmount : 0;
                    rowCountz++;
                }
                if (chBuyPrice.Checked == combine)
                {
                    colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    colReservationAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    colAccommodationDiscount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    colCatalogAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    colCollectAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    
                    // This chained assignment overrides the Sum settings above, so all five
                    // columns end with Custom summaries.
                    colCollectAmount.SummaryItem.SummaryType = colCatalogAmount.SummaryItem.SummaryType = colAccommodationDiscount.SummaryItem.SummaryType = colReservationAmount.SummaryItem.SummaryType = colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                    gridView1.OptionsView.ShowFooter = true;
                }
                else
                {
                    // AddNew appends a new default item to the bound list, separate from the ccr
                    // row built below.
                    contractCatalogResponseBindingSource.AddNew();
                    ContractCatalogResponse ccr = new ContractCatalogResponse();
                    // combine takes the checkbox state, so a later call with the checkbox
                    // unchanged takes the footer branch.
                    combine = chBuyPrice.Checked;

                    ccr.BuySale = (Int32)(combine == true ? BuySale.Satış : BuySale.Alış);
                    ccr.RecordSource = (Byte)RecordSource.FRKLC;
                    // Descriptive fields are copied from the first row in the list through
                    // ReplaceZero.
                    ccr.OpConfirme = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().OpConfirme.ReplaceZero();
                    ccr.HtConfirme = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().HtConfirme.ReplaceZero();
                    ccr.Ctype = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().Ctype.ReplaceZero();
                    ccr.OperatorRemark = "K.Payları";
                    ccr.GroupRemark = "K.Payları";
                    ccr.IsUsed = 0;
                    ccr.Reward = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().Reward.ReplaceZero();
                    ccr.Nighting = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().Nighting.ReplaceZero();
                    ccr.Authority = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().Authority.ReplaceZero();
                    ccr.Combine = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().Combine.ReplaceZero();
                    ccr.ContractRemark = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().Combine.ReplaceZero();
                    ccr.ContractGroupId = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().ContractGroupId.ReplaceZero();
                    ccr.MarketId = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().MarketId.ReplaceZero();
                    ccr.OperatorId = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().OperatorId.ReplaceZero();
                    ccr.GroupId = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().GroupId.ReplaceZero();
                    ccr.CurrencyId = (Int32)contractCatalogResponseBindingSource.OfType<ContractCatalogResponse>().FirstOrDefault().CurrencyId.ReplaceZero();
                    ccr.ReservationAmount = totalReservationAmount;
                    ccr.AccommodationDiscount = totalAccommodationDiscount;
                    ccr.CatalogAmount = totalcatalogamount;
                    ccr.CollectAmount = totalcompelled;
                    if (chBuyPrice.Checked)
                    {
                        // When checked, the amount is collect minus sale, otherwise sale minus
                        // collect. Example: sale 1000 and collect 1200 give 200 or -200. A zero
                        // result inserts no row.
                        ccr.Amount = totalcompelled - totalSaleAmount;
                        if (ccr.Amount != 0) { Insert(ccr); }
                    }
                    else
                    {
                        ccr.Amount = totalSaleAmount - totalcompelled;
                        if (ccr.Amount != 0) { Insert(ccr); }
                    }
                }

            }
        }

        #region SizingSettings



        /// <summary>
        /// Changes the form width once by the previous width minus panel3's width plus 15. It does
        /// nothing if it has already run or the window handle does not exist yet. Example: previous
        /// width 300 and panel width 200 add 115 pixels to the client width.
        /// </summary>
        private void dockPanel3_Closed(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            if (resizeWasProcessed || !IsHandleCreated)
                return;

            object sizeActual = Convert.ToInt32(getPrevSize()) - panel3.Width +15;

            Size s = new Size(
                ClientSize.Width + Convert.ToInt32(sizeActual),
                ClientSize.Height);

            // The minimum width is set to the new width, so the form cannot be made narrower than
            // it afterwards.
            MinimumSize = new Size(s.Width, MinimumSize.Height);

            ClientSize = s;
            resizeWasProcessed = true;
        }
        #endregion


        /// <summary>
        /// Sets the summary type of the five amount columns to None, then runs the coverage check.
        /// The check's return value is not kept.
        /// </summary>
        void checkAllContracts()
        {
            gridView1.PopulateColumns();
            colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            colCatalogAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            colCollectAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
         
            colReservationAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            colAccommodationDiscount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            getCheckMessageList();
        }
        /// <summary>
        /// Returns null when the grid has no rows, and an empty string otherwise. It first lists,
        /// for each distinct hotel, every day between the earliest BeginDate and the latest EndDate
        /// that no row with IsUsed 0 covers. It then walks each hotel's missing days to find runs
        /// and shows a ButtomMessage dialog for them.
        /// </summary>
        string getCheckMessageList()
        {
            MethodsStatic MSSet = new MethodsStatic();
            if (gridView1.RowCount <= 0) return null;
            // Date drops the time part, so the day-by-day walk starts and ends on whole days.
            DateTime CekBas = contractCatalogResponseBindingSource.List.OfType<ContractCatalogResponse>().Min(v => v.BeginDate).Date;
            DateTime CekSon = contractCatalogResponseBindingSource.List.OfType<ContractCatalogResponse>().Max(v => v.EndDate).Date;
            string mesaj = "";
            List<MissingDatesInfo> missingDatersInfo = new List<MissingDatesInfo>();
            // HotelId holds each hotel once, however many rows it has.
            List<int> HotelId = contractCatalogResponseBindingSource.List.OfType<ContractCatalogResponse>().Select(x=>x.HotelId).Distinct().ToList();
            foreach (int Hotel in HotelId)
            {

                DateTime BasTar = CekBas;
                while (BasTar <= CekSon)
                {
                    // Both ends of the range are inclusive. A row from the 1st to the 3rd covers
                    // the 1st, 2nd and 3rd. The list is copied again for every day, so the cost
                    // grows with days times rows.
                    int kontrol =
                   contractCatalogResponseBindingSource.List.OfType<ContractCatalogResponse>().ToList()
                   .Count(x => (BasTar >= x.BeginDate && BasTar <= x.EndDate) && x.HotelId == Hotel && x.IsUsed == 0);
                    if (kontrol == 0)
                    {
                        MissingDatesInfo missingDatesInfo = new MissingDatesInfo();
                        missingDatesInfo.Hotel.RecId = Hotel;
                        missingDatesInfo.MissingDate = BasTar;
                        missingDatersInfo.Add(missingDatesInfo);
                    }
                    BasTar = BasTar.AddDays(1);
                }
            }
            // Counts the messages raised for a hotel, and is reset for each hotel. An isolated
            // missing day raises a message only when this is already above zero.
            int say = 0;

            foreach (int Hotel in HotelId)
            {
                string start = ""; string end = ""; say = 0; int supCount = 0;
                Boolean Oldden = false, Newden = false; int supcontrol = 0;
                foreach (MissingDatesInfo check in missingDatersInfo.Where(x => x.Hotel.RecId == Hotel).ToList())
                {
                    // Hotels with HotelTypeId 5 or more never get gap messages. Their missing days
                    // are only counted.
                    if (Modul.BaseDataSource.Hotel_GetbyId(Hotel).HotelTypeId >= 5)
                    {
                        say++;
                        continue;
                    }
                    // yen is the missing entry for the next day and eski the one for the day
                    // before. Each is null when that neighbour is covered.
                    DateTime tarN = check.MissingDate.AddDays(1);
                    // When the next day reaches or passes the span end, a line naming the missing
                    // date and the next day is added to mesaj.
                    if (tarN >= CekSon) mesaj += ("\r\n bulunamayan son tarih " + check.MissingDate.ToShortDateString() + " : " + tarN.ToShortDateString());
                    DateTime dah = check.MissingDate.AddDays(-1);
                    var yen = missingDatersInfo.Where(x => x.Hotel.RecId == check.Hotel.RecId && x.MissingDate == tarN).SingleOrDefault();
                    var eski = missingDatersInfo.Where(x => x.Hotel.RecId == check.Hotel.RecId && x.MissingDate == dah).SingleOrDefault();
                    // Single throws unless HotelSource holds exactly one hotel with this RecId.
                    BelteTix.Data.Hotel _hotel = HotelSource.List.OfType<BelteTix.Data.Hotel>().Where(x => x.RecId == check.Hotel.RecId).Single();
                    // At the first day of a run, start takes the next day's date. Later run starts
                    // show a message with the values held so far.
                    if (yen != null && eski == null)
                    {
                        if (start == "") start = MSSet.dateFormatter(yen.MissingDate);
                        else { say++; supCount++; ButtomMessage(start, end, Oldden, Newden, _hotel); supcontrol++;}
                    }
                    if (yen == null && eski == null)
                    { if (say > 0) { say++; supCount++;  ButtomMessage(start, end, Oldden, Newden, _hotel); supcontrol = 0; } }
                    // When both neighbours are missing, end moves to the next day's date.
                    if (yen != null && eski != null)
                    {
                        end = MSSet.dateFormatter(yen.MissingDate);
                        if (!Oldden) Oldden = eski == null ? true : false;
                    }
                    // subcont is true whenever both neighbours are missing, so each such day shows
                    // a message with Newden true and then clears start and end.
                    if (subcont(yen, eski, check, tarN) && yen != null) { Newden = true; say++; supCount++; ButtomMessage(start, end, Oldden, Newden, _hotel); Newden = false; end = ""; start = ""; }
                }
                // A run that is still open after the last missing day gets one closing message.
                if (start != "")
                {
                    BelteTix.Data.Hotel _hotel = HotelSource.List.OfType<BelteTix.Data.Hotel>().Where(x => x.RecId == Hotel).Single();

                    ButtomMessage(start, end, Oldden, Newden, _hotel); say++; supCount++; supcontrol = 0;
                }
            }
             
            return "";
        }
        /// <summary>
        /// With yen being the entry for the day after check, tarN equals yen's date and differs
        /// from check's date. The test therefore reduces to both neighbours being present for the
        /// same hotel.
        /// </summary>
        bool subcont(MissingDatesInfo yen, MissingDatesInfo eski, MissingDatesInfo check, DateTime tarN)
        {
            if (yen != null && eski != null && check.Hotel.RecId == yen.Hotel.RecId && tarN >= yen.MissingDate && yen.MissingDate != check.MissingDate)
                return true;
            return false;
        }

        /// <summary>
        /// With an end date the text gives a from-to range, otherwise a single "until" date. The
        /// HTML is set on a new RichEditBuilderDialog's browser, shown until the user closes it.
        /// </summary>
        void ButtomMessage(string start, string end, bool Oldden, bool Newden, Hotel hote)
        {
            // Oldden picks "until the date of" over "But to the date of" before the end date, and
            // Newden appends "and From the date of" with the start date.
            string heder = end != "" ?
                "<span style=' color: dark;font:bold'> The catalog of the hotel( " + hote.HotelName + " ) from the date of " + start + " to the date of " +
                (Oldden == true ? " until the date of " + end : "But to the date of" + " " + end) + (Newden == true ? " " + "and From the date of " + start + "" : "")
                + "</span>"
                :
                "<span style=' color: darkred;font:bold'>  Until the date of " + start + " There is " + start + "" + " a period where the catalog of the hotel( " + hote.HotelName + " ) is missing. " + "</span>"  ;
            using (RichEditBuilderDialog RE = new RichEditBuilderDialog(AppData.AuthUser))
            {
                RE.webBrowser1.DocumentText = heder;
                RE.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the form's controls. The filter lookups bind their Tag to HotelId, SeasonId,
        /// OperatorId, MarketId and OperatorGroupId of CatalogRequestSource, and Refresher reads
        /// these from the request. Both radio groups start on their third item. gridView1 on the
        /// first tab shows contractCatalogResponseBindingSource as read-only. The banded gridView4
        /// on the second tab, which the exports use, shows ReserDetailbindingSource, with computed
        /// columns such as total pax = Baby + Child + Adult × RoomNumber.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractCatalogList));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colRecordSource = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.btnExcelImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.searchLookUpEdit11 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.mainRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView15 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit9 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.SubregionSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit10 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.chBuyPrice = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.rdBuySale = new DevExpress.XtraEditors.RadioGroup();
            this.searchLookUpEdit8 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.CatalogRequestSource = new System.Windows.Forms.BindingSource(this.components);
            this.GroupSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView14 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit3 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.SeasonbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit4 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit7 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.MarketSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView13 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.HotelSource = new System.Windows.Forms.BindingSource(this.components);
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OtelGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contractCatalogResponseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCombine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCtype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.KatkiTurSource = new System.Windows.Forms.BindingSource(this.components);
            this.colCurrencyId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colNighting = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReward = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.KarsilikSource = new System.Windows.Forms.BindingSource(this.components);
            this.colRoomNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeasonId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colVatType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.KdvSource = new System.Windows.Forms.BindingSource(this.components);
            this.colOperatorRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarketRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuySale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colReservationAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccommodationDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPricePeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatalogAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCollectAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuyKb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl4 = new DevExpress.XtraGrid.GridControl();
            this.ReserDetailbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLock = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colSaleLock = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colReservation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReservation2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSearchLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOperatorCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit30 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCheckinDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCheckOutDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBoardId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit26 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.BoardbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colReservationType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit47 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ResTypeSource = new System.Windows.Forms.BindingSource(this.components);
            this.colPrivatePrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colBalloon = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOptionDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSubRegionId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit40 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRegionId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit41 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colMainRegionId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit42 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colMarketId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit43 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colOperatorGroupId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit44 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOrderNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRoomTypeId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdult = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChild = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBaby = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bndTotalPax = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colbndAmount1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colbndBuyAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colFark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBuyContractCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit37 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSaleContractCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit48 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colBuySaleDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSaleDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colArrivalTransferPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colArrivalTransferCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit38 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBuyHotelExtraPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSaleHotelExtraPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBuyHotelExtraCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit36 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBuyPacketExtraPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSalePacketExtraPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBuyPacketExtraCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit39 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHtConfirme = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit45 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.HotelConfirmeSource = new System.Windows.Forms.BindingSource(this.components);
            this.colHtConfirmeDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOpConfirme = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit46 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colOpConfirmeDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAuthority2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit24 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCode12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCode22 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCode32 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRecId3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCompanyId1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit57 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colReservation1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRecordUser1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUpdateUser1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colB2bUserCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUpdateDate1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHotelRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTransferRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWebHotelRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPacketRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSalePacketRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBuyInvoiceDifference = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBuyInvoiceCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit49 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSaleInvoiceDifference = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSaleInvoiceCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit50 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSaleCaclUser = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSaleCalcDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBuyCaclUser = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBuyCaclDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSaleDueDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBuyDueDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBuyDiscount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSaleDiscount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCatalogAmount1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit31 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubregionSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chBuyPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdBuySale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatalogRequestSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasonbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelGrplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractCatalogResponseBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KatkiTurSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KarsilikSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KdvSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReserDetailbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoardbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResTypeSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelConfirmeSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // colRecordSource
            // 
            this.colRecordSource.Caption = "Aktarım Tipi";
            this.colRecordSource.FieldName = "RSource";
            this.colRecordSource.Name = "colRecordSource";
            this.colRecordSource.OptionsColumn.AllowEdit = false;
            this.colRecordSource.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colRecordSource.Visible = true;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.btnExcelImport,
            this.btnCancel,
            this.barButtonItem11,
            this.barSubItem1,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3});
            this.barManager1.MaxItemId = 24;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Export";
            this.barSubItem1.Id = 19;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Excel";
            this.barButtonItem1.Id = 20;
            this.barButtonItem1.ImageOptions.Image = global::BelteTix.Properties.Resources.Excel_icon;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Pdf";
            this.barButtonItem2.Id = 22;
            this.barButtonItem2.ImageOptions.Image = global::BelteTix.Properties.Resources.Adobe_PDF_Document_icon;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(970, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 569);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(970, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 569);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(970, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 569);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Excel";
            this.barButtonItem8.Id = 10;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Word";
            this.barButtonItem9.Id = 11;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Pdf";
            this.barButtonItem10.Id = 12;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // btnExcelImport
            // 
            this.btnExcelImport.Caption = "Excel";
            this.btnExcelImport.Id = 15;
            this.btnExcelImport.ImageOptions.Image = global::BelteTix.Properties.Resources.Excel_icon;
            this.btnExcelImport.Name = "btnExcelImport";
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "İptal";
            this.btnCancel.Id = 16;
            this.btnCancel.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Excel Format 1";
            this.barButtonItem11.Id = 17;
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Kullanıldı";
            this.barButtonItem3.Id = 23;
            this.barButtonItem3.ImageOptions.Image = global::BelteTix.Properties.Resources.wand;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.searchLookUpEdit11);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl52);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl51);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl50);
            this.splitContainerControl1.Panel1.Controls.Add(this.searchLookUpEdit9);
            this.splitContainerControl1.Panel1.Controls.Add(this.searchLookUpEdit10);
            this.splitContainerControl1.Panel1.Controls.Add(this.simpleButton5);
            this.splitContainerControl1.Panel1.Controls.Add(this.chBuyPrice);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.radioGroup1);
            this.splitContainerControl1.Panel1.Controls.Add(this.rdBuySale);
            this.splitContainerControl1.Panel1.Controls.Add(this.searchLookUpEdit8);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl2);
            this.splitContainerControl1.Panel1.Controls.Add(this.searchLookUpEdit3);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl29);
            this.splitContainerControl1.Panel1.Controls.Add(this.searchLookUpEdit4);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl49);
            this.splitContainerControl1.Panel1.Controls.Add(this.searchLookUpEdit7);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl48);
            this.splitContainerControl1.Panel1.Controls.Add(this.simpleButton1);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl5);
            this.splitContainerControl1.Panel1.Controls.Add(this.searchLookUpEdit1);
            this.splitContainerControl1.Panel1.Controls.Add(this.OtelGrplookUpEdit1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(970, 569);
            this.splitContainerControl1.TabIndex = 5;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // searchLookUpEdit11
            // 
            this.searchLookUpEdit11.EditValue = 0;
            this.searchLookUpEdit11.Location = new System.Drawing.Point(399, 61);
            this.searchLookUpEdit11.MenuManager = this.barManager1;
            this.searchLookUpEdit11.Name = "searchLookUpEdit11";
            this.searchLookUpEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit11.Properties.DataSource = this.mainRegionBindingSource;
            this.searchLookUpEdit11.Properties.DisplayMember = "Code";
            this.searchLookUpEdit11.Properties.NullText = "";
            this.searchLookUpEdit11.Properties.PopupView = this.gridView15;
            this.searchLookUpEdit11.Properties.ValueMember = "RecId";
            this.searchLookUpEdit11.Size = new System.Drawing.Size(87, 20);
            this.searchLookUpEdit11.TabIndex = 7;
            // 
            // mainRegionBindingSource
            // 
            this.mainRegionBindingSource.DataSource = typeof(BelteTix.Data.MainRegion);
            // 
            // gridView15
            // 
            this.gridView15.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20});
            this.gridView15.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView15.Name = "gridView15";
            this.gridView15.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView15.OptionsView.ShowAutoFilterRow = true;
            this.gridView15.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Kodu";
            this.gridColumn18.FieldName = "Code";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 0;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Açıklama";
            this.gridColumn19.FieldName = "Remark";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 1;
            // 
            // gridColumn20
            // 
            this.gridColumn20.FieldName = "RecId";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(342, 64);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(52, 13);
            this.labelControl52.TabIndex = 201;
            this.labelControl52.Text = "Ana Bölge:";
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(320, 43);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(74, 13);
            this.labelControl51.TabIndex = 200;
            this.labelControl51.Text = "Transfer Bölge:";
            // 
            // labelControl50
            // 
            this.labelControl50.Location = new System.Drawing.Point(348, 22);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(46, 13);
            this.labelControl50.TabIndex = 198;
            this.labelControl50.Text = "Alt Bölge:";
            // 
            // searchLookUpEdit9
            // 
            this.searchLookUpEdit9.EditValue = 0;
            this.searchLookUpEdit9.Location = new System.Drawing.Point(399, 18);
            this.searchLookUpEdit9.MenuManager = this.barManager1;
            this.searchLookUpEdit9.Name = "searchLookUpEdit9";
            this.searchLookUpEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit9.Properties.DataSource = this.SubregionSource;
            this.searchLookUpEdit9.Properties.DisplayMember = "Code";
            this.searchLookUpEdit9.Properties.NullText = "";
            this.searchLookUpEdit9.Properties.PopupView = this.gridView21;
            this.searchLookUpEdit9.Properties.ValueMember = "RecId";
            this.searchLookUpEdit9.Size = new System.Drawing.Size(87, 20);
            this.searchLookUpEdit9.TabIndex = 5;
            // 
            // SubregionSource
            // 
            this.SubregionSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // gridView21
            // 
            this.gridView21.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23});
            this.gridView21.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView21.Name = "gridView21";
            this.gridView21.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView21.OptionsView.ShowAutoFilterRow = true;
            this.gridView21.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Kodu";
            this.gridColumn21.FieldName = "Code";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 0;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Açıklama";
            this.gridColumn22.FieldName = "Remark";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            // 
            // gridColumn23
            // 
            this.gridColumn23.FieldName = "RecId";
            this.gridColumn23.Name = "gridColumn23";
            // 
            // searchLookUpEdit10
            // 
            this.searchLookUpEdit10.EditValue = 0;
            this.searchLookUpEdit10.Location = new System.Drawing.Point(399, 40);
            this.searchLookUpEdit10.MenuManager = this.barManager1;
            this.searchLookUpEdit10.Name = "searchLookUpEdit10";
            this.searchLookUpEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit10.Properties.DataSource = this.regionBindingSource;
            this.searchLookUpEdit10.Properties.DisplayMember = "RegionCode";
            this.searchLookUpEdit10.Properties.NullText = "";
            this.searchLookUpEdit10.Properties.PopupView = this.gridView9;
            this.searchLookUpEdit10.Properties.ValueMember = "RecId";
            this.searchLookUpEdit10.Size = new System.Drawing.Size(87, 20);
            this.searchLookUpEdit10.TabIndex = 6;
            // 
            // regionBindingSource
            // 
            this.regionBindingSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // gridView9
            // 
            this.gridView9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn16,
            this.gridColumn17});
            this.gridView9.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView9.OptionsView.ShowAutoFilterRow = true;
            this.gridView9.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Kodu";
            this.gridColumn6.FieldName = "RegionCode";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Açıklama";
            this.gridColumn16.FieldName = "RegionName";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 1;
            // 
            // gridColumn17
            // 
            this.gridColumn17.FieldName = "RecId";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // simpleButton5
            // 
            this.simpleButton5.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton5.ImageOptions.Image")));
            this.simpleButton5.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton5.Location = new System.Drawing.Point(133, 19);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(24, 20);
            this.simpleButton5.TabIndex = 195;
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // chBuyPrice
            // 
            this.chBuyPrice.Location = new System.Drawing.Point(802, 58);
            this.chBuyPrice.MenuManager = this.barManager1;
            this.chBuyPrice.Name = "chBuyPrice";
            this.chBuyPrice.Properties.Caption = "Fiyat Hesapla";
            this.chBuyPrice.Size = new System.Drawing.Size(106, 20);
            this.chBuyPrice.TabIndex = 10;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(507, 60);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(38, 13);
            this.labelControl1.TabIndex = 181;
            this.labelControl1.Text = "Kontrol:";
            // 
            // radioGroup1
            // 
            this.radioGroup1.EditValue = ((byte)(2));
            this.radioGroup1.Location = new System.Drawing.Point(551, 54);
            this.radioGroup1.MenuManager = this.barManager1;
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "Kullanılmadı"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "Kullanıldı"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(2)), "Tümü")});
            this.radioGroup1.Size = new System.Drawing.Size(244, 28);
            this.radioGroup1.TabIndex = 9;
            // 
            // rdBuySale
            // 
            this.rdBuySale.EditValue = ((byte)(2));
            this.rdBuySale.Location = new System.Drawing.Point(551, 20);
            this.rdBuySale.MenuManager = this.barManager1;
            this.rdBuySale.Name = "rdBuySale";
            this.rdBuySale.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "Alış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "Satış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(2)), "Tümü")});
            this.rdBuySale.Size = new System.Drawing.Size(244, 28);
            this.rdBuySale.TabIndex = 8;
            // 
            // searchLookUpEdit8
            // 
            this.searchLookUpEdit8.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.CatalogRequestSource, "OperatorGroupId", true));
            this.searchLookUpEdit8.EditValue = 0;
            this.searchLookUpEdit8.Location = new System.Drawing.Point(220, 61);
            this.searchLookUpEdit8.MenuManager = this.barManager1;
            this.searchLookUpEdit8.Name = "searchLookUpEdit8";
            this.searchLookUpEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit8.Properties.DataSource = this.GroupSource;
            this.searchLookUpEdit8.Properties.DisplayMember = "Code";
            this.searchLookUpEdit8.Properties.NullText = "";
            this.searchLookUpEdit8.Properties.PopupView = this.gridView14;
            this.searchLookUpEdit8.Properties.ValueMember = "RecId";
            this.searchLookUpEdit8.Size = new System.Drawing.Size(83, 20);
            this.searchLookUpEdit8.TabIndex = 4;
            // 
            // CatalogRequestSource
            // 
            this.CatalogRequestSource.DataSource = typeof(BelteTix.Data.ContractCatalogRequest);
            // 
            // GroupSource
            // 
            this.GroupSource.DataSource = typeof(BelteTix.Data.OperatorPriceGroup);
            // 
            // gridView14
            // 
            this.gridView14.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn15});
            this.gridView14.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView14.Name = "gridView14";
            this.gridView14.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView14.OptionsView.ShowAutoFilterRow = true;
            this.gridView14.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Kod";
            this.gridColumn14.FieldName = "Code";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Ad";
            this.gridColumn15.FieldName = "Remark";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 13);
            this.labelControl2.TabIndex = 53;
            this.labelControl2.Text = "Sezon :";
            // 
            // searchLookUpEdit3
            // 
            this.searchLookUpEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.CatalogRequestSource, "SeasonId", true));
            this.searchLookUpEdit3.EditValue = 0;
            this.searchLookUpEdit3.Location = new System.Drawing.Point(51, 41);
            this.searchLookUpEdit3.MenuManager = this.barManager1;
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            this.searchLookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit3.Properties.DataSource = this.SeasonbindingSource;
            this.searchLookUpEdit3.Properties.DisplayMember = "Code";
            this.searchLookUpEdit3.Properties.NullText = "";
            this.searchLookUpEdit3.Properties.PopupView = this.gridView7;
            this.searchLookUpEdit3.Properties.ValueMember = "RecId";
            this.searchLookUpEdit3.Size = new System.Drawing.Size(78, 20);
            this.searchLookUpEdit3.TabIndex = 1;
            // 
            // SeasonbindingSource
            // 
            this.SeasonbindingSource.DataSource = typeof(BelteTix.Data.Season);
            // 
            // gridView7
            // 
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode4,
            this.colRemark6,
            this.colRecId6});
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowAutoFilterRow = true;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // colCode4
            // 
            this.colCode4.Caption = "Kodu";
            this.colCode4.FieldName = "Code";
            this.colCode4.Name = "colCode4";
            this.colCode4.Visible = true;
            this.colCode4.VisibleIndex = 0;
            // 
            // colRemark6
            // 
            this.colRemark6.Caption = "Açıklama";
            this.colRemark6.FieldName = "Remark";
            this.colRemark6.Name = "colRemark6";
            this.colRemark6.Visible = true;
            this.colRemark6.VisibleIndex = 1;
            // 
            // colRecId6
            // 
            this.colRecId6.FieldName = "RecId";
            this.colRecId6.Name = "colRecId6";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(166, 18);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(48, 13);
            this.labelControl29.TabIndex = 52;
            this.labelControl29.Text = "Operator:";
            // 
            // searchLookUpEdit4
            // 
            this.searchLookUpEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.CatalogRequestSource, "OperatorId", true));
            this.searchLookUpEdit4.EditValue = 0;
            this.searchLookUpEdit4.Location = new System.Drawing.Point(220, 18);
            this.searchLookUpEdit4.MenuManager = this.barManager1;
            this.searchLookUpEdit4.Name = "searchLookUpEdit4";
            this.searchLookUpEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit4.Properties.DataSource = this.operatorBindingSource;
            this.searchLookUpEdit4.Properties.DisplayMember = "OperatorCode";
            this.searchLookUpEdit4.Properties.NullText = "";
            this.searchLookUpEdit4.Properties.PopupView = this.gridView10;
            this.searchLookUpEdit4.Properties.ValueMember = "RecId";
            this.searchLookUpEdit4.Size = new System.Drawing.Size(83, 20);
            this.searchLookUpEdit4.TabIndex = 2;
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // gridView10
            // 
            this.gridView10.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9});
            this.gridView10.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView10.Name = "gridView10";
            this.gridView10.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView10.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "OperatorCode";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "OperatorName";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(177, 64);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(38, 13);
            this.labelControl49.TabIndex = 50;
            this.labelControl49.Text = "Op Grp:";
            // 
            // searchLookUpEdit7
            // 
            this.searchLookUpEdit7.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.CatalogRequestSource, "MarketId", true));
            this.searchLookUpEdit7.EditValue = 0;
            this.searchLookUpEdit7.Location = new System.Drawing.Point(220, 40);
            this.searchLookUpEdit7.MenuManager = this.barManager1;
            this.searchLookUpEdit7.Name = "searchLookUpEdit7";
            this.searchLookUpEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit7.Properties.DataSource = this.MarketSource;
            this.searchLookUpEdit7.Properties.DisplayMember = "Code";
            this.searchLookUpEdit7.Properties.NullText = "";
            this.searchLookUpEdit7.Properties.PopupView = this.gridView13;
            this.searchLookUpEdit7.Properties.ValueMember = "RecId";
            this.searchLookUpEdit7.Size = new System.Drawing.Size(83, 20);
            this.searchLookUpEdit7.TabIndex = 3;
            // 
            // MarketSource
            // 
            this.MarketSource.DataSource = typeof(BelteTix.Data.Market);
            // 
            // gridView13
            // 
            this.gridView13.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn12,
            this.gridColumn13});
            this.gridView13.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView13.Name = "gridView13";
            this.gridView13.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView13.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Kod";
            this.gridColumn12.FieldName = "Code";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 0;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Ad";
            this.gridColumn13.FieldName = "Remark";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 1;
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(177, 42);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(37, 13);
            this.labelControl48.TabIndex = 49;
            this.labelControl48.Text = "Market:";
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton1.Location = new System.Drawing.Point(804, 20);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(67, 26);
            this.simpleButton1.TabIndex = 30;
            this.simpleButton1.Text = "Yenile";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(21, 18);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(27, 13);
            this.labelControl5.TabIndex = 29;
            this.labelControl5.Text = "Otel :";
            // 
            // searchLookUpEdit1
            // 
            this.searchLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.CatalogRequestSource, "HotelId", true));
            this.searchLookUpEdit1.Location = new System.Drawing.Point(51, 19);
            this.searchLookUpEdit1.MenuManager = this.barManager1;
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            this.searchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit1.Properties.DataSource = this.HotelSource;
            this.searchLookUpEdit1.Properties.DisplayMember = "HotelName";
            this.searchLookUpEdit1.Properties.NullText = "";
            this.searchLookUpEdit1.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit1.Properties.ValueMember = "RecId";
            this.searchLookUpEdit1.Size = new System.Drawing.Size(78, 20);
            this.searchLookUpEdit1.TabIndex = 0;
            // 
            // HotelSource
            // 
            this.HotelSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelCode2,
            this.colHotelName2});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelCode2
            // 
            this.colHotelCode2.Caption = "Kod";
            this.colHotelCode2.FieldName = "HotelCode";
            this.colHotelCode2.Name = "colHotelCode2";
            this.colHotelCode2.Visible = true;
            this.colHotelCode2.VisibleIndex = 0;
            // 
            // colHotelName2
            // 
            this.colHotelName2.Caption = "Ad";
            this.colHotelName2.FieldName = "HotelName";
            this.colHotelName2.Name = "colHotelName2";
            this.colHotelName2.Visible = true;
            this.colHotelName2.VisibleIndex = 1;
            // 
            // OtelGrplookUpEdit1
            // 
            this.OtelGrplookUpEdit1.EditValue = 0;
            this.OtelGrplookUpEdit1.Location = new System.Drawing.Point(51, 19);
            this.OtelGrplookUpEdit1.Name = "OtelGrplookUpEdit1";
            this.OtelGrplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.OtelGrplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 69, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.OtelGrplookUpEdit1.Properties.DataSource = this.formGroupBindingSource;
            this.OtelGrplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.OtelGrplookUpEdit1.Properties.NullText = "";
            this.OtelGrplookUpEdit1.Properties.ValueMember = "RecId";
            this.OtelGrplookUpEdit1.Size = new System.Drawing.Size(78, 20);
            this.OtelGrplookUpEdit1.TabIndex = 196;
            this.OtelGrplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OtelGrplookUpEdit1_ButtonClick);
            // 
            // formGroupBindingSource
            // 
            this.formGroupBindingSource.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(970, 459);
            this.xtraTabControl1.TabIndex = 8;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(968, 434);
            this.xtraTabPage1.Text = "Paketler";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.contractCatalogResponseBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit4,
            this.repositoryItemLookUpEdit5,
            this.repositoryItemLookUpEdit6,
            this.repositoryItemLookUpEdit7,
            this.repositoryItemLookUpEdit8,
            this.repositoryItemCheckEdit4});
            this.gridControl1.Size = new System.Drawing.Size(968, 434);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // contractCatalogResponseBindingSource
            // 
            this.contractCatalogResponseBindingSource.DataSource = typeof(BelteTix.Data.ContractCatalogResponse);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelId,
            this.colBeginDate,
            this.colEndDate,
            this.colRecId,
            this.colRemark,
            this.colHotelId1,
            this.colAmount,
            this.colCombine,
            this.colContractRemark,
            this.colCPercent,
            this.colCtype,
            this.colCurrencyId,
            this.colNighting,
            this.colReward,
            this.colRoomNumber,
            this.colSeasonId,
            this.colVatType,
            this.colOperatorRemark,
            this.colMarketRemark,
            this.colGroupRemark,
            this.colBuySale,
            this.gridColumn1,
            this.colIsUsed,
            this.colReservationAmount,
            this.colAccommodationDiscount,
            this.colPricePeriod,
            this.colCatalogAmount,
            this.colCollectAmount,
            this.colBuyKb});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colHotelId
            // 
            this.colHotelId.Caption = "Otel";
            this.colHotelId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colHotelId.FieldName = "HotelId";
            this.colHotelId.Name = "colHotelId";
            this.colHotelId.Visible = true;
            this.colHotelId.VisibleIndex = 0;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Açıklama")});
            this.repositoryItemLookUpEdit1.DataSource = this.HotelSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "HotelCode";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            // 
            // colBeginDate
            // 
            this.colBeginDate.Caption = "Başlangıç";
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 2;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Bitiş";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 3;
            // 
            // colRecId
            // 
            this.colRecId.Caption = "Kayıt No";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colRecId.Visible = true;
            this.colRecId.VisibleIndex = 4;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "Açıklama";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 5;
            // 
            // colHotelId1
            // 
            this.colHotelId1.Caption = "Otel Adı";
            this.colHotelId1.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.colHotelId1.FieldName = "HotelId";
            this.colHotelId1.Name = "colHotelId1";
            this.colHotelId1.Visible = true;
            this.colHotelId1.VisibleIndex = 1;
            this.colHotelId1.Width = 150;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name1", "Name1"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Name")});
            this.repositoryItemLookUpEdit3.DataSource = this.HotelSource;
            this.repositoryItemLookUpEdit3.DisplayMember = "HotelName";
            this.repositoryItemLookUpEdit3.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.ValueMember = "RecId";
            // 
            // colAmount
            // 
            this.colAmount.Caption = "Tutar";
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 6;
            // 
            // colCombine
            // 
            this.colCombine.Caption = "Kümüle";
            this.colCombine.FieldName = "Combine";
            this.colCombine.Name = "colCombine";
            this.colCombine.Visible = true;
            this.colCombine.VisibleIndex = 7;
            // 
            // colContractRemark
            // 
            this.colContractRemark.Caption = "Kontrat";
            this.colContractRemark.FieldName = "ContractRemark";
            this.colContractRemark.Name = "colContractRemark";
            this.colContractRemark.Visible = true;
            this.colContractRemark.VisibleIndex = 8;
            // 
            // colCPercent
            // 
            this.colCPercent.Caption = "Yüzde";
            this.colCPercent.FieldName = "CPercent";
            this.colCPercent.Name = "colCPercent";
            this.colCPercent.Visible = true;
            this.colCPercent.VisibleIndex = 9;
            // 
            // colCtype
            // 
            this.colCtype.Caption = "Tip";
            this.colCtype.ColumnEdit = this.repositoryItemLookUpEdit6;
            this.colCtype.FieldName = "Ctype";
            this.colCtype.Name = "colCtype";
            this.colCtype.Visible = true;
            this.colCtype.VisibleIndex = 10;
            // 
            // repositoryItemLookUpEdit6
            // 
            this.repositoryItemLookUpEdit6.AutoHeight = false;
            this.repositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Remark")});
            this.repositoryItemLookUpEdit6.DataSource = this.KatkiTurSource;
            this.repositoryItemLookUpEdit6.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
            this.repositoryItemLookUpEdit6.NullText = "";
            this.repositoryItemLookUpEdit6.ValueMember = "RecId";
            // 
            // KatkiTurSource
            // 
            this.KatkiTurSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // colCurrencyId
            // 
            this.colCurrencyId.Caption = "Döviz";
            this.colCurrencyId.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colCurrencyId.FieldName = "CurrencyId";
            this.colCurrencyId.Name = "colCurrencyId";
            this.colCurrencyId.Visible = true;
            this.colCurrencyId.VisibleIndex = 11;
            // 
            // repositoryItemLookUpEdit5
            // 
            this.repositoryItemLookUpEdit5.AutoHeight = false;
            this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Code")});
            this.repositoryItemLookUpEdit5.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit5.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
            this.repositoryItemLookUpEdit5.NullText = "";
            this.repositoryItemLookUpEdit5.ValueMember = "RecId";
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // colNighting
            // 
            this.colNighting.Caption = "Geceleme";
            this.colNighting.FieldName = "Nighting";
            this.colNighting.Name = "colNighting";
            this.colNighting.Visible = true;
            this.colNighting.VisibleIndex = 12;
            // 
            // colReward
            // 
            this.colReward.Caption = "Karşılık";
            this.colReward.ColumnEdit = this.repositoryItemLookUpEdit8;
            this.colReward.FieldName = "Reward";
            this.colReward.Name = "colReward";
            this.colReward.Visible = true;
            this.colReward.VisibleIndex = 13;
            // 
            // repositoryItemLookUpEdit8
            // 
            this.repositoryItemLookUpEdit8.AutoHeight = false;
            this.repositoryItemLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit8.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Remark")});
            this.repositoryItemLookUpEdit8.DataSource = this.KarsilikSource;
            this.repositoryItemLookUpEdit8.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit8.Name = "repositoryItemLookUpEdit8";
            this.repositoryItemLookUpEdit8.NullText = "";
            this.repositoryItemLookUpEdit8.ValueMember = "RecId";
            // 
            // KarsilikSource
            // 
            this.KarsilikSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // colRoomNumber
            // 
            this.colRoomNumber.Caption = "Oda";
            this.colRoomNumber.FieldName = "RoomNumber";
            this.colRoomNumber.Name = "colRoomNumber";
            this.colRoomNumber.Visible = true;
            this.colRoomNumber.VisibleIndex = 14;
            // 
            // colSeasonId
            // 
            this.colSeasonId.Caption = "Sezon";
            this.colSeasonId.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.colSeasonId.FieldName = "SeasonId";
            this.colSeasonId.Name = "colSeasonId";
            this.colSeasonId.Visible = true;
            this.colSeasonId.VisibleIndex = 15;
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code")});
            this.repositoryItemLookUpEdit4.DataSource = this.SeasonbindingSource;
            this.repositoryItemLookUpEdit4.DisplayMember = "Code";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.ValueMember = "RecId";
            // 
            // colVatType
            // 
            this.colVatType.Caption = "Kdv";
            this.colVatType.ColumnEdit = this.repositoryItemLookUpEdit7;
            this.colVatType.FieldName = "VatType";
            this.colVatType.Name = "colVatType";
            this.colVatType.Visible = true;
            this.colVatType.VisibleIndex = 16;
            // 
            // repositoryItemLookUpEdit7
            // 
            this.repositoryItemLookUpEdit7.AutoHeight = false;
            this.repositoryItemLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit7.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Remark")});
            this.repositoryItemLookUpEdit7.DataSource = this.KdvSource;
            this.repositoryItemLookUpEdit7.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit7.Name = "repositoryItemLookUpEdit7";
            this.repositoryItemLookUpEdit7.NullText = "";
            this.repositoryItemLookUpEdit7.ValueMember = "RecId";
            // 
            // KdvSource
            // 
            this.KdvSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // colOperatorRemark
            // 
            this.colOperatorRemark.Caption = "Operator";
            this.colOperatorRemark.FieldName = "OperatorRemark";
            this.colOperatorRemark.Name = "colOperatorRemark";
            this.colOperatorRemark.Visible = true;
            this.colOperatorRemark.VisibleIndex = 17;
            // 
            // colMarketRemark
            // 
            this.colMarketRemark.Caption = "Market";
            this.colMarketRemark.FieldName = "MarketRemark";
            this.colMarketRemark.Name = "colMarketRemark";
            this.colMarketRemark.Visible = true;
            this.colMarketRemark.VisibleIndex = 18;
            // 
            // colGroupRemark
            // 
            this.colGroupRemark.Caption = "OperatorGrup";
            this.colGroupRemark.FieldName = "GroupRemark";
            this.colGroupRemark.Name = "colGroupRemark";
            this.colGroupRemark.Visible = true;
            this.colGroupRemark.VisibleIndex = 19;
            // 
            // colBuySale
            // 
            this.colBuySale.FieldName = "BuySale";
            this.colBuySale.Name = "colBuySale";
            this.colBuySale.Visible = true;
            this.colBuySale.VisibleIndex = 20;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Alış/Satış";
            this.gridColumn1.FieldName = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.UnboundExpression = "Iif([BuySale]=1,'Satış'  ,'Alış' )";
            this.gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 21;
            // 
            // colIsUsed
            // 
            this.colIsUsed.Caption = "Kullanım";
            this.colIsUsed.ColumnEdit = this.repositoryItemCheckEdit4;
            this.colIsUsed.FieldName = "IsUsed";
            this.colIsUsed.Name = "colIsUsed";
            this.colIsUsed.Visible = true;
            this.colIsUsed.VisibleIndex = 22;
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.repositoryItemCheckEdit4.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit4.ValueChecked = ((byte)(1));
            this.repositoryItemCheckEdit4.ValueGrayed = ((byte)(0));
            this.repositoryItemCheckEdit4.ValueUnchecked = ((byte)(0));
            // 
            // colReservationAmount
            // 
            this.colReservationAmount.Caption = "Res.Fiyat";
            this.colReservationAmount.DisplayFormat.FormatString = "n2";
            this.colReservationAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReservationAmount.FieldName = "ReservationAmount";
            this.colReservationAmount.Name = "colReservationAmount";
            this.colReservationAmount.Visible = true;
            this.colReservationAmount.VisibleIndex = 23;
            // 
            // colAccommodationDiscount
            // 
            this.colAccommodationDiscount.Caption = "Kon.İnd";
            this.colAccommodationDiscount.DisplayFormat.FormatString = "n2";
            this.colAccommodationDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAccommodationDiscount.FieldName = "AccommodationDiscount";
            this.colAccommodationDiscount.Name = "colAccommodationDiscount";
            this.colAccommodationDiscount.Visible = true;
            this.colAccommodationDiscount.VisibleIndex = 24;
            // 
            // colPricePeriod
            // 
            this.colPricePeriod.Caption = "Fatura Tarihi";
            this.colPricePeriod.FieldName = "PricePeriod";
            this.colPricePeriod.Name = "colPricePeriod";
            this.colPricePeriod.Visible = true;
            this.colPricePeriod.VisibleIndex = 25;
            // 
            // colCatalogAmount
            // 
            this.colCatalogAmount.Caption = "Hesaplanan";
            this.colCatalogAmount.DisplayFormat.FormatString = "n2";
            this.colCatalogAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCatalogAmount.FieldName = "CatalogAmount";
            this.colCatalogAmount.Name = "colCatalogAmount";
            this.colCatalogAmount.Visible = true;
            this.colCatalogAmount.VisibleIndex = 26;
            // 
            // colCollectAmount
            // 
            this.colCollectAmount.Caption = "ÖdemeTahsilat";
            this.colCollectAmount.DisplayFormat.FormatString = "n2";
            this.colCollectAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCollectAmount.FieldName = "CollectAmount";
            this.colCollectAmount.Name = "colCollectAmount";
            this.colCollectAmount.Visible = true;
            this.colCollectAmount.VisibleIndex = 27;
            // 
            // colBuyKb
            // 
            this.colBuyKb.Caption = "Alış (-KB) Tutar";
            this.colBuyKb.DisplayFormat.FormatString = "n2";
            this.colBuyKb.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBuyKb.FieldName = "BuyKbPrice";
            this.colBuyKb.Name = "colBuyKb";
            this.colBuyKb.OptionsColumn.AllowEdit = false;
            this.colBuyKb.Visible = true;
            this.colBuyKb.VisibleIndex = 28;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Kod")});
            this.repositoryItemLookUpEdit2.DisplayMember = "Code";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl4);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(968, 434);
            this.xtraTabPage2.Text = "Rezervasyon";
            // 
            // gridControl4
            // 
            this.gridControl4.DataSource = this.ReserDetailbindingSource;
            this.gridControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl4.Location = new System.Drawing.Point(0, 0);
            this.gridControl4.MainView = this.gridView4;
            this.gridControl4.MenuManager = this.barManager1;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit30,
            this.repositoryItemLookUpEdit31,
            this.repositoryItemLookUpEdit24,
            this.repositoryItemLookUpEdit26,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemSearchLookUpEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemLookUpEdit36,
            this.repositoryItemLookUpEdit37,
            this.repositoryItemLookUpEdit38,
            this.repositoryItemLookUpEdit39,
            this.repositoryItemPictureEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemLookUpEdit40,
            this.repositoryItemLookUpEdit41,
            this.repositoryItemLookUpEdit42,
            this.repositoryItemLookUpEdit43,
            this.repositoryItemLookUpEdit44,
            this.repositoryItemLookUpEdit45,
            this.repositoryItemLookUpEdit46,
            this.repositoryItemLookUpEdit47,
            this.repositoryItemLookUpEdit48,
            this.repositoryItemLookUpEdit49,
            this.repositoryItemLookUpEdit50,
            this.repositoryItemLookUpEdit57,
            this.repositoryItemCheckEdit5});
            this.gridControl4.Size = new System.Drawing.Size(968, 434);
            this.gridControl4.TabIndex = 5;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            // 
            // ReserDetailbindingSource
            // 
            this.ReserDetailbindingSource.DataSource = typeof(BelteTix.Data.ReservationDetailInfo);
            // 
            // gridView4
            // 
            this.gridView4.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand7,
            this.gridBand8,
            this.gridBand9,
            this.gridBand14,
            this.gridBand13,
            this.gridBand15,
            this.gridBand10,
            this.gridBand11,
            this.gridBand12,
            this.gridBand16,
            this.gridBand17,
            this.gridBand18,
            this.gridBand19,
            this.gridBand1});
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colReservation,
            this.bandedGridColumn13,
            this.colCheckinDate,
            this.colCheckOutDate,
            this.colRoomTypeId,
            this.colAdult,
            this.colChild,
            this.colBaby,
            this.bandedGridColumn15,
            this.colOrderNumber,
            this.colBoardId,
            this.colAuthority2,
            this.colCode12,
            this.colCode22,
            this.colCode32,
            this.colbndAmount1,
            this.colbndBuyAmount,
            this.colReservation1,
            this.colRecordUser1,
            this.colUpdateDate1,
            this.colUpdateUser1,
            this.colReservation2,
            this.colHtConfirme,
            this.colHtConfirmeDate,
            this.colOpConfirme,
            this.colOpConfirmeDate,
            this.colRecordSource,
            this.bandedGridColumn14,
            this.colReservationType,
            this.bndTotalPax,
            this.colTransferRemark,
            this.colHotelRemark,
            this.colPacketRemark,
            this.bandedGridColumn18,
            this.bandedGridColumn17,
            this.colSalePacketRemark,
            this.colBalloon,
            this.colArrivalTransferPrice,
            this.colArrivalTransferCurrency,
            this.colBuyContractCurrency,
            this.colBuyHotelExtraPrice,
            this.colSaleHotelExtraPrice,
            this.colBuyHotelExtraCurrency,
            this.colSalePacketExtraPrice,
            this.colBuyPacketExtraPrice,
            this.colBuyPacketExtraCurrency,
            this.colLock,
            this.colRecId3,
            this.colSaleLock,
            this.colFark,
            this.colSaleDate,
            this.colBuySaleDate,
            this.colMainRegionId,
            this.colRegionId,
            this.colSubRegionId,
            this.colB2bUserCode,
            this.colBuyCaclDate,
            this.colBuyCaclUser,
            this.colSaleCaclUser,
            this.colSaleCalcDate,
            this.colMarketId,
            this.colOperatorGroupId,
            this.colWebHotelRemark,
            this.colSaleContractCurrency,
            this.colBuyInvoiceDifference,
            this.colBuyInvoiceCurrency,
            this.colSaleInvoiceCurrency,
            this.colSaleInvoiceDifference,
            this.colOptionDate,
            this.colBuyDueDate,
            this.colSaleDueDate,
            this.bandedGridColumn16,
            this.colCompanyId1,
            this.colBuyDiscount,
            this.colSaleDiscount,
            this.colPrivatePrice,
            this.colCatalogAmount1});
            styleFormatCondition1.Column = this.colRecordSource;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition1.Expression = "[RecordSource] =1";
            styleFormatCondition1.Value1 = "Text";
            styleFormatCondition1.Value2 = "Text";
            this.gridView4.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gridView4.GridControl = this.gridControl4;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.Editable = false;
            this.gridView4.OptionsSelection.MultiSelect = true;
            this.gridView4.OptionsView.ColumnAutoWidth = false;
            this.gridView4.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView4.OptionsView.ShowAutoFilterRow = true;
            this.gridView4.OptionsView.ShowDetailButtons = false;
            this.gridView4.OptionsView.ShowFooter = true;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.DoubleClick += new System.EventHandler(this.gridView4_DoubleClick);
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "Otel";
            this.gridBand7.Columns.Add(this.colLock);
            this.gridBand7.Columns.Add(this.colSaleLock);
            this.gridBand7.Columns.Add(this.colReservation);
            this.gridBand7.Columns.Add(this.colReservation2);
            this.gridBand7.Columns.Add(this.bandedGridColumn13);
            this.gridBand7.Columns.Add(this.colCheckinDate);
            this.gridBand7.Columns.Add(this.colCheckOutDate);
            this.gridBand7.Columns.Add(this.bandedGridColumn14);
            this.gridBand7.Columns.Add(this.colBoardId);
            this.gridBand7.Columns.Add(this.colReservationType);
            this.gridBand7.Columns.Add(this.colPrivatePrice);
            this.gridBand7.Columns.Add(this.colBalloon);
            this.gridBand7.Columns.Add(this.colOptionDate);
            this.gridBand7.Columns.Add(this.colSubRegionId);
            this.gridBand7.Columns.Add(this.colRegionId);
            this.gridBand7.Columns.Add(this.colMainRegionId);
            this.gridBand7.Columns.Add(this.colMarketId);
            this.gridBand7.Columns.Add(this.colOperatorGroupId);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 0;
            this.gridBand7.Width = 1260;
            // 
            // colLock
            // 
            this.colLock.Caption = " A";
            this.colLock.ColumnEdit = this.repositoryItemCheckEdit2;
            this.colLock.CustomizationCaption = "Alış Kilit";
            this.colLock.FieldName = "BuyLock";
            this.colLock.Name = "colLock";
            this.colLock.Visible = true;
            this.colLock.Width = 30;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit2.ImageOptions.ImageChecked = global::BelteTix.Properties.Resources.yellow_lock_icon;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // colSaleLock
            // 
            this.colSaleLock.Caption = "S";
            this.colSaleLock.ColumnEdit = this.repositoryItemCheckEdit3;
            this.colSaleLock.CustomizationCaption = "Satış Kilit";
            this.colSaleLock.FieldName = "SaleLock";
            this.colSaleLock.Name = "colSaleLock";
            this.colSaleLock.Visible = true;
            this.colSaleLock.Width = 30;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit3.ImageOptions.ImageChecked = global::BelteTix.Properties.Resources.red_lock_icon;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // colReservation
            // 
            this.colReservation.Caption = "Voucher No";
            this.colReservation.FieldName = "Voucher";
            this.colReservation.Name = "colReservation";
            this.colReservation.Visible = true;
            // 
            // colReservation2
            // 
            this.colReservation2.Caption = "Operator";
            this.colReservation2.ColumnEdit = this.repositoryItemSearchLookUpEdit1;
            this.colReservation2.FieldName = "OperatorId";
            this.colReservation2.Name = "colReservation2";
            this.colReservation2.Visible = true;
            // 
            // repositoryItemSearchLookUpEdit1
            // 
            this.repositoryItemSearchLookUpEdit1.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSearchLookUpEdit1.DataSource = this.operatorBindingSource;
            this.repositoryItemSearchLookUpEdit1.DisplayMember = "OperatorCode";
            this.repositoryItemSearchLookUpEdit1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemSearchLookUpEdit1.Name = "repositoryItemSearchLookUpEdit1";
            this.repositoryItemSearchLookUpEdit1.NullText = "";
            this.repositoryItemSearchLookUpEdit1.PopupView = this.gridView3;
            this.repositoryItemSearchLookUpEdit1.ValueMember = "RecId";
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOperatorCode1,
            this.colOperatorName1});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // colOperatorCode1
            // 
            this.colOperatorCode1.Caption = "Code";
            this.colOperatorCode1.FieldName = "OperatorCode";
            this.colOperatorCode1.Name = "colOperatorCode1";
            this.colOperatorCode1.Visible = true;
            this.colOperatorCode1.VisibleIndex = 0;
            // 
            // colOperatorName1
            // 
            this.colOperatorName1.Caption = "Name";
            this.colOperatorName1.FieldName = "OperatorName";
            this.colOperatorName1.Name = "colOperatorName1";
            this.colOperatorName1.Visible = true;
            this.colOperatorName1.VisibleIndex = 1;
            // 
            // bandedGridColumn13
            // 
            this.bandedGridColumn13.Caption = "Otel";
            this.bandedGridColumn13.ColumnEdit = this.repositoryItemLookUpEdit30;
            this.bandedGridColumn13.FieldName = "HotelId";
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            this.bandedGridColumn13.Visible = true;
            // 
            // repositoryItemLookUpEdit30
            // 
            this.repositoryItemLookUpEdit30.AutoHeight = false;
            this.repositoryItemLookUpEdit30.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit30.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "AD")});
            this.repositoryItemLookUpEdit30.DataSource = this.HotelSource;
            this.repositoryItemLookUpEdit30.DisplayMember = "HotelName";
            this.repositoryItemLookUpEdit30.Name = "repositoryItemLookUpEdit30";
            this.repositoryItemLookUpEdit30.NullText = "";
            this.repositoryItemLookUpEdit30.ValueMember = "RecId";
            // 
            // colCheckinDate
            // 
            this.colCheckinDate.Caption = "Giriş Tarihi";
            this.colCheckinDate.FieldName = "CheckinDate";
            this.colCheckinDate.Name = "colCheckinDate";
            this.colCheckinDate.Visible = true;
            // 
            // colCheckOutDate
            // 
            this.colCheckOutDate.Caption = "Çıkış Tarihi";
            this.colCheckOutDate.FieldName = "CheckOutDate";
            this.colCheckOutDate.Name = "colCheckOutDate";
            this.colCheckOutDate.Visible = true;
            // 
            // bandedGridColumn14
            // 
            this.bandedGridColumn14.Caption = "Gün";
            this.bandedGridColumn14.FieldName = "bandedGridColumn1";
            this.bandedGridColumn14.Name = "bandedGridColumn14";
            this.bandedGridColumn14.UnboundExpression = "DateDiffDay([CheckinDate],[CheckOutDate] )";
            this.bandedGridColumn14.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.bandedGridColumn14.Visible = true;
            // 
            // colBoardId
            // 
            this.colBoardId.Caption = "Pansiyon";
            this.colBoardId.ColumnEdit = this.repositoryItemLookUpEdit26;
            this.colBoardId.FieldName = "BoardId";
            this.colBoardId.Name = "colBoardId";
            this.colBoardId.Visible = true;
            // 
            // repositoryItemLookUpEdit26
            // 
            this.repositoryItemLookUpEdit26.AutoHeight = false;
            this.repositoryItemLookUpEdit26.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit26.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "KOD"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "AD")});
            this.repositoryItemLookUpEdit26.DataSource = this.BoardbindingSource;
            this.repositoryItemLookUpEdit26.DisplayMember = "Code";
            this.repositoryItemLookUpEdit26.Name = "repositoryItemLookUpEdit26";
            this.repositoryItemLookUpEdit26.NullText = "";
            this.repositoryItemLookUpEdit26.ValueMember = "RecId";
            // 
            // BoardbindingSource
            // 
            this.BoardbindingSource.DataSource = typeof(BelteTix.Data.Board);
            // 
            // colReservationType
            // 
            this.colReservationType.Caption = "Rez.Tür";
            this.colReservationType.ColumnEdit = this.repositoryItemLookUpEdit47;
            this.colReservationType.FieldName = "ReservationType";
            this.colReservationType.Name = "colReservationType";
            this.colReservationType.Visible = true;
            // 
            // repositoryItemLookUpEdit47
            // 
            this.repositoryItemLookUpEdit47.AutoHeight = false;
            this.repositoryItemLookUpEdit47.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit47.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Code")});
            this.repositoryItemLookUpEdit47.DataSource = this.ResTypeSource;
            this.repositoryItemLookUpEdit47.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit47.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemLookUpEdit47.Name = "repositoryItemLookUpEdit47";
            this.repositoryItemLookUpEdit47.NullText = "";
            this.repositoryItemLookUpEdit47.ValueMember = "RecId";
            // 
            // ResTypeSource
            // 
            this.ResTypeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // colPrivatePrice
            // 
            this.colPrivatePrice.Caption = "Özel Fiyat";
            this.colPrivatePrice.ColumnEdit = this.repositoryItemCheckEdit5;
            this.colPrivatePrice.FieldName = "PrivatePrice";
            this.colPrivatePrice.Name = "colPrivatePrice";
            this.colPrivatePrice.Visible = true;
            // 
            // repositoryItemCheckEdit5
            // 
            this.repositoryItemCheckEdit5.AutoHeight = false;
            this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
            this.repositoryItemCheckEdit5.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit5.ValueChecked = ((byte)(1));
            this.repositoryItemCheckEdit5.ValueUnchecked = ((byte)(0));
            // 
            // colBalloon
            // 
            this.colBalloon.Caption = "Balon";
            this.colBalloon.FieldName = "Balloon";
            this.colBalloon.Name = "colBalloon";
            this.colBalloon.Visible = true;
            // 
            // colOptionDate
            // 
            this.colOptionDate.Caption = "Opsiyon Tarihi";
            this.colOptionDate.FieldName = "OptionDate";
            this.colOptionDate.Name = "colOptionDate";
            this.colOptionDate.Visible = true;
            // 
            // colSubRegionId
            // 
            this.colSubRegionId.Caption = "Alt Bölge";
            this.colSubRegionId.ColumnEdit = this.repositoryItemLookUpEdit40;
            this.colSubRegionId.FieldName = "SubRegionId";
            this.colSubRegionId.Name = "colSubRegionId";
            this.colSubRegionId.Visible = true;
            // 
            // repositoryItemLookUpEdit40
            // 
            this.repositoryItemLookUpEdit40.AutoHeight = false;
            this.repositoryItemLookUpEdit40.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit40.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama")});
            this.repositoryItemLookUpEdit40.DataSource = this.SubregionSource;
            this.repositoryItemLookUpEdit40.DisplayMember = "Code";
            this.repositoryItemLookUpEdit40.Name = "repositoryItemLookUpEdit40";
            this.repositoryItemLookUpEdit40.NullText = "";
            this.repositoryItemLookUpEdit40.ValueMember = "RecId";
            // 
            // colRegionId
            // 
            this.colRegionId.Caption = "Transfer Bölge";
            this.colRegionId.ColumnEdit = this.repositoryItemLookUpEdit41;
            this.colRegionId.FieldName = "RegionId";
            this.colRegionId.Name = "colRegionId";
            this.colRegionId.Visible = true;
            // 
            // repositoryItemLookUpEdit41
            // 
            this.repositoryItemLookUpEdit41.AutoHeight = false;
            this.repositoryItemLookUpEdit41.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit41.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kod")});
            this.repositoryItemLookUpEdit41.DataSource = this.regionBindingSource;
            this.repositoryItemLookUpEdit41.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit41.Name = "repositoryItemLookUpEdit41";
            this.repositoryItemLookUpEdit41.NullText = "";
            this.repositoryItemLookUpEdit41.ValueMember = "RecId";
            // 
            // colMainRegionId
            // 
            this.colMainRegionId.Caption = "Ana Bölge";
            this.colMainRegionId.ColumnEdit = this.repositoryItemLookUpEdit42;
            this.colMainRegionId.FieldName = "MainRegionId";
            this.colMainRegionId.Name = "colMainRegionId";
            this.colMainRegionId.Visible = true;
            // 
            // repositoryItemLookUpEdit42
            // 
            this.repositoryItemLookUpEdit42.AutoHeight = false;
            this.repositoryItemLookUpEdit42.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit42.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kod")});
            this.repositoryItemLookUpEdit42.DataSource = this.mainRegionBindingSource;
            this.repositoryItemLookUpEdit42.DisplayMember = "Code";
            this.repositoryItemLookUpEdit42.Name = "repositoryItemLookUpEdit42";
            this.repositoryItemLookUpEdit42.NullText = "";
            this.repositoryItemLookUpEdit42.ValueMember = "RecId";
            // 
            // colMarketId
            // 
            this.colMarketId.Caption = "Market";
            this.colMarketId.ColumnEdit = this.repositoryItemLookUpEdit43;
            this.colMarketId.FieldName = "MarketId";
            this.colMarketId.Name = "colMarketId";
            this.colMarketId.Visible = true;
            // 
            // repositoryItemLookUpEdit43
            // 
            this.repositoryItemLookUpEdit43.AutoHeight = false;
            this.repositoryItemLookUpEdit43.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit43.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Remark")});
            this.repositoryItemLookUpEdit43.DataSource = this.MarketSource;
            this.repositoryItemLookUpEdit43.DisplayMember = "Code";
            this.repositoryItemLookUpEdit43.Name = "repositoryItemLookUpEdit43";
            this.repositoryItemLookUpEdit43.NullText = "";
            this.repositoryItemLookUpEdit43.ValueMember = "RecId";
            // 
            // colOperatorGroupId
            // 
            this.colOperatorGroupId.Caption = "Operator Grup";
            this.colOperatorGroupId.ColumnEdit = this.repositoryItemLookUpEdit44;
            this.colOperatorGroupId.FieldName = "OperatorGroupId";
            this.colOperatorGroupId.Name = "colOperatorGroupId";
            this.colOperatorGroupId.Visible = true;
            // 
            // repositoryItemLookUpEdit44
            // 
            this.repositoryItemLookUpEdit44.AutoHeight = false;
            this.repositoryItemLookUpEdit44.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit44.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Remark")});
            this.repositoryItemLookUpEdit44.DataSource = this.GroupSource;
            this.repositoryItemLookUpEdit44.DisplayMember = "Code";
            this.repositoryItemLookUpEdit44.Name = "repositoryItemLookUpEdit44";
            this.repositoryItemLookUpEdit44.NullText = "";
            this.repositoryItemLookUpEdit44.ValueMember = "RecId";
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Caption = "Oda";
            this.gridBand8.Columns.Add(this.colOrderNumber);
            this.gridBand8.Columns.Add(this.colRoomTypeId);
            this.gridBand8.Columns.Add(this.colAdult);
            this.gridBand8.Columns.Add(this.colChild);
            this.gridBand8.Columns.Add(this.colBaby);
            this.gridBand8.Columns.Add(this.bndTotalPax);
            this.gridBand8.Columns.Add(this.bandedGridColumn15);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 1;
            this.gridBand8.Width = 525;
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.Caption = "Oda Sıra";
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.Visible = true;
            // 
            // colRoomTypeId
            // 
            this.colRoomTypeId.Caption = "Oda Tipi";
            this.colRoomTypeId.FieldName = "RoomCode";
            this.colRoomTypeId.Name = "colRoomTypeId";
            this.colRoomTypeId.Visible = true;
            // 
            // colAdult
            // 
            this.colAdult.Caption = "Yetişkin";
            this.colAdult.FieldName = "Adult";
            this.colAdult.Name = "colAdult";
            this.colAdult.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colAdult.Visible = true;
            // 
            // colChild
            // 
            this.colChild.Caption = "Çocuk";
            this.colChild.FieldName = "Child";
            this.colChild.Name = "colChild";
            this.colChild.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colChild.Visible = true;
            // 
            // colBaby
            // 
            this.colBaby.Caption = "Bebek";
            this.colBaby.FieldName = "Baby";
            this.colBaby.Name = "colBaby";
            this.colBaby.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colBaby.Visible = true;
            // 
            // bndTotalPax
            // 
            this.bndTotalPax.Caption = "T.Pax";
            this.bndTotalPax.FieldName = "bndTotalPax";
            this.bndTotalPax.Name = "bndTotalPax";
            this.bndTotalPax.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.bndTotalPax.UnboundExpression = "[Baby] +  [Child] +( [Adult] * [RoomNumber])";
            this.bndTotalPax.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.bndTotalPax.Visible = true;
            // 
            // bandedGridColumn15
            // 
            this.bandedGridColumn15.Caption = "Oda Sayısı";
            this.bandedGridColumn15.FieldName = "RoomNumber";
            this.bandedGridColumn15.Name = "bandedGridColumn15";
            this.bandedGridColumn15.Visible = true;
            // 
            // gridBand9
            // 
            this.gridBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand9.Caption = "Oda Fiyat";
            this.gridBand9.Columns.Add(this.colbndAmount1);
            this.gridBand9.Columns.Add(this.bandedGridColumn16);
            this.gridBand9.Columns.Add(this.colbndBuyAmount);
            this.gridBand9.Columns.Add(this.colFark);
            this.gridBand9.Columns.Add(this.colBuyContractCurrency);
            this.gridBand9.Columns.Add(this.colSaleContractCurrency);
            this.gridBand9.Columns.Add(this.colBuySaleDate);
            this.gridBand9.Columns.Add(this.colSaleDate);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.ToolTip = "16";
            this.gridBand9.VisibleIndex = 2;
            this.gridBand9.Width = 600;
            // 
            // colbndAmount1
            // 
            this.colbndAmount1.Caption = "Alış Tutar";
            this.colbndAmount1.ColumnEdit = this.repositoryItemTextEdit2;
            this.colbndAmount1.DisplayFormat.FormatString = "n2";
            this.colbndAmount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colbndAmount1.FieldName = "bndBuyAmount";
            this.colbndAmount1.Name = "colbndAmount1";
            this.colbndAmount1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colbndAmount1.UnboundExpression = "[BuyAmount]";
            this.colbndAmount1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colbndAmount1.Visible = true;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Mask.EditMask = "n2";
            this.repositoryItemTextEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // bandedGridColumn16
            // 
            this.bandedGridColumn16.Caption = "Fark Doviz";
            this.bandedGridColumn16.FieldName = "banFarkDoviz";
            this.bandedGridColumn16.Name = "bandedGridColumn16";
            this.bandedGridColumn16.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.bandedGridColumn16.Visible = true;
            // 
            // colbndBuyAmount
            // 
            this.colbndBuyAmount.Caption = "Satış Tutar";
            this.colbndBuyAmount.ColumnEdit = this.repositoryItemTextEdit1;
            this.colbndBuyAmount.DisplayFormat.FormatString = "n2";
            this.colbndBuyAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colbndBuyAmount.FieldName = "bndSaleAmount";
            this.colbndBuyAmount.Name = "colbndBuyAmount";
            this.colbndBuyAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colbndBuyAmount.UnboundExpression = "[Amount]";
            this.colbndBuyAmount.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colbndBuyAmount.Visible = true;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Mask.EditMask = "n2";
            this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colFark
            // 
            this.colFark.Caption = "Fark";
            this.colFark.DisplayFormat.FormatString = "n2";
            this.colFark.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFark.FieldName = "bandedGridColumn5";
            this.colFark.Name = "colFark";
            this.colFark.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colFark.Visible = true;
            // 
            // colBuyContractCurrency
            // 
            this.colBuyContractCurrency.Caption = "Alış Döviz";
            this.colBuyContractCurrency.ColumnEdit = this.repositoryItemLookUpEdit37;
            this.colBuyContractCurrency.FieldName = "BuyContractCurrency";
            this.colBuyContractCurrency.Name = "colBuyContractCurrency";
            this.colBuyContractCurrency.Visible = true;
            // 
            // repositoryItemLookUpEdit37
            // 
            this.repositoryItemLookUpEdit37.AutoHeight = false;
            this.repositoryItemLookUpEdit37.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit37.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Code")});
            this.repositoryItemLookUpEdit37.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit37.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit37.Name = "repositoryItemLookUpEdit37";
            this.repositoryItemLookUpEdit37.NullText = "";
            this.repositoryItemLookUpEdit37.ValueMember = "RecId";
            // 
            // colSaleContractCurrency
            // 
            this.colSaleContractCurrency.Caption = "Satış Döviz";
            this.colSaleContractCurrency.ColumnEdit = this.repositoryItemLookUpEdit48;
            this.colSaleContractCurrency.FieldName = "SaleContractCurrency";
            this.colSaleContractCurrency.Name = "colSaleContractCurrency";
            this.colSaleContractCurrency.Visible = true;
            // 
            // repositoryItemLookUpEdit48
            // 
            this.repositoryItemLookUpEdit48.AutoHeight = false;
            this.repositoryItemLookUpEdit48.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit48.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Code")});
            this.repositoryItemLookUpEdit48.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit48.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit48.Name = "repositoryItemLookUpEdit48";
            this.repositoryItemLookUpEdit48.NullText = "";
            this.repositoryItemLookUpEdit48.ValueMember = "RecId";
            // 
            // colBuySaleDate
            // 
            this.colBuySaleDate.Caption = "Alış Satış Tarih";
            this.colBuySaleDate.CustomizationCaption = "Alış Satış Tarih";
            this.colBuySaleDate.FieldName = "BuySaleDate";
            this.colBuySaleDate.Name = "colBuySaleDate";
            this.colBuySaleDate.Visible = true;
            // 
            // colSaleDate
            // 
            this.colSaleDate.Caption = "Satış Tarihi";
            this.colSaleDate.CustomizationCaption = "Satış Tarihi";
            this.colSaleDate.FieldName = "SaleDate";
            this.colSaleDate.Name = "colSaleDate";
            this.colSaleDate.Visible = true;
            // 
            // gridBand14
            // 
            this.gridBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand14.Caption = "Transfer";
            this.gridBand14.Columns.Add(this.colArrivalTransferPrice);
            this.gridBand14.Columns.Add(this.colArrivalTransferCurrency);
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.VisibleIndex = 3;
            this.gridBand14.Width = 150;
            // 
            // colArrivalTransferPrice
            // 
            this.colArrivalTransferPrice.Caption = "T.Fiyat";
            this.colArrivalTransferPrice.FieldName = "bndArrivalTransferPrice";
            this.colArrivalTransferPrice.Name = "colArrivalTransferPrice";
            this.colArrivalTransferPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colArrivalTransferPrice.UnboundExpression = "[ArrivalTransferPrice] + [SaleTransferDiscount]";
            this.colArrivalTransferPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colArrivalTransferPrice.Visible = true;
            // 
            // colArrivalTransferCurrency
            // 
            this.colArrivalTransferCurrency.Caption = "Döviz";
            this.colArrivalTransferCurrency.ColumnEdit = this.repositoryItemLookUpEdit38;
            this.colArrivalTransferCurrency.FieldName = "ArrivalTransferCurrency";
            this.colArrivalTransferCurrency.Name = "colArrivalTransferCurrency";
            this.colArrivalTransferCurrency.Visible = true;
            // 
            // repositoryItemLookUpEdit38
            // 
            this.repositoryItemLookUpEdit38.AutoHeight = false;
            this.repositoryItemLookUpEdit38.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit38.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Code")});
            this.repositoryItemLookUpEdit38.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit38.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit38.Name = "repositoryItemLookUpEdit38";
            this.repositoryItemLookUpEdit38.NullText = "";
            this.repositoryItemLookUpEdit38.ValueMember = "RecId";
            // 
            // gridBand13
            // 
            this.gridBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand13.Caption = "Otel Ekstra";
            this.gridBand13.Columns.Add(this.colBuyHotelExtraPrice);
            this.gridBand13.Columns.Add(this.colSaleHotelExtraPrice);
            this.gridBand13.Columns.Add(this.colBuyHotelExtraCurrency);
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.VisibleIndex = 4;
            this.gridBand13.Width = 225;
            // 
            // colBuyHotelExtraPrice
            // 
            this.colBuyHotelExtraPrice.Caption = "Otel Alış";
            this.colBuyHotelExtraPrice.FieldName = "BuyHotelExtraPrice";
            this.colBuyHotelExtraPrice.Name = "colBuyHotelExtraPrice";
            this.colBuyHotelExtraPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colBuyHotelExtraPrice.Visible = true;
            // 
            // colSaleHotelExtraPrice
            // 
            this.colSaleHotelExtraPrice.Caption = "Otel Satış";
            this.colSaleHotelExtraPrice.FieldName = "SaleHotelExtraPrice";
            this.colSaleHotelExtraPrice.Name = "colSaleHotelExtraPrice";
            this.colSaleHotelExtraPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colSaleHotelExtraPrice.Visible = true;
            // 
            // colBuyHotelExtraCurrency
            // 
            this.colBuyHotelExtraCurrency.Caption = "Alış Döviz";
            this.colBuyHotelExtraCurrency.ColumnEdit = this.repositoryItemLookUpEdit36;
            this.colBuyHotelExtraCurrency.FieldName = "BuyHotelExtraCurrency";
            this.colBuyHotelExtraCurrency.Name = "colBuyHotelExtraCurrency";
            this.colBuyHotelExtraCurrency.Visible = true;
            // 
            // repositoryItemLookUpEdit36
            // 
            this.repositoryItemLookUpEdit36.AutoHeight = false;
            this.repositoryItemLookUpEdit36.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit36.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Code")});
            this.repositoryItemLookUpEdit36.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit36.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit36.Name = "repositoryItemLookUpEdit36";
            this.repositoryItemLookUpEdit36.NullText = "";
            this.repositoryItemLookUpEdit36.ValueMember = "RecId";
            // 
            // gridBand15
            // 
            this.gridBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand15.Caption = "Paket Ekstra";
            this.gridBand15.Columns.Add(this.colBuyPacketExtraPrice);
            this.gridBand15.Columns.Add(this.colSalePacketExtraPrice);
            this.gridBand15.Columns.Add(this.colBuyPacketExtraCurrency);
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.VisibleIndex = 5;
            this.gridBand15.Width = 225;
            // 
            // colBuyPacketExtraPrice
            // 
            this.colBuyPacketExtraPrice.Caption = "P.Alış";
            this.colBuyPacketExtraPrice.FieldName = "BuyPacketExtraPrice";
            this.colBuyPacketExtraPrice.Name = "colBuyPacketExtraPrice";
            this.colBuyPacketExtraPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colBuyPacketExtraPrice.Visible = true;
            // 
            // colSalePacketExtraPrice
            // 
            this.colSalePacketExtraPrice.Caption = "P.Satış";
            this.colSalePacketExtraPrice.FieldName = "SalePacketExtraPrice";
            this.colSalePacketExtraPrice.Name = "colSalePacketExtraPrice";
            this.colSalePacketExtraPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colSalePacketExtraPrice.Visible = true;
            // 
            // colBuyPacketExtraCurrency
            // 
            this.colBuyPacketExtraCurrency.Caption = "Döviz";
            this.colBuyPacketExtraCurrency.ColumnEdit = this.repositoryItemLookUpEdit39;
            this.colBuyPacketExtraCurrency.FieldName = "BuyPacketExtraCurrency";
            this.colBuyPacketExtraCurrency.Name = "colBuyPacketExtraCurrency";
            this.colBuyPacketExtraCurrency.Visible = true;
            // 
            // repositoryItemLookUpEdit39
            // 
            this.repositoryItemLookUpEdit39.AutoHeight = false;
            this.repositoryItemLookUpEdit39.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit39.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Code")});
            this.repositoryItemLookUpEdit39.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit39.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit39.Name = "repositoryItemLookUpEdit39";
            this.repositoryItemLookUpEdit39.NullText = "";
            this.repositoryItemLookUpEdit39.ValueMember = "RecId";
            // 
            // gridBand10
            // 
            this.gridBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand10.Caption = "Konfirme";
            this.gridBand10.Columns.Add(this.colHtConfirme);
            this.gridBand10.Columns.Add(this.colHtConfirmeDate);
            this.gridBand10.Columns.Add(this.colOpConfirme);
            this.gridBand10.Columns.Add(this.colOpConfirmeDate);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.VisibleIndex = 6;
            this.gridBand10.Width = 300;
            // 
            // colHtConfirme
            // 
            this.colHtConfirme.Caption = "Otel";
            this.colHtConfirme.ColumnEdit = this.repositoryItemLookUpEdit45;
            this.colHtConfirme.CustomizationCaption = "Otel Konfirme";
            this.colHtConfirme.FieldName = "HtConfirme";
            this.colHtConfirme.Name = "colHtConfirme";
            this.colHtConfirme.Visible = true;
            // 
            // repositoryItemLookUpEdit45
            // 
            this.repositoryItemLookUpEdit45.AutoHeight = false;
            this.repositoryItemLookUpEdit45.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit45.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Code")});
            this.repositoryItemLookUpEdit45.DataSource = this.HotelConfirmeSource;
            this.repositoryItemLookUpEdit45.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit45.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemLookUpEdit45.Name = "repositoryItemLookUpEdit45";
            this.repositoryItemLookUpEdit45.NullText = "";
            this.repositoryItemLookUpEdit45.ValueMember = "RecId";
            // 
            // HotelConfirmeSource
            // 
            this.HotelConfirmeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // colHtConfirmeDate
            // 
            this.colHtConfirmeDate.Caption = "Otel Tarih";
            this.colHtConfirmeDate.CustomizationCaption = "Otel Konfirme Tarih";
            this.colHtConfirmeDate.DisplayFormat.FormatString = "G";
            this.colHtConfirmeDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHtConfirmeDate.FieldName = "HtConfirmeDate";
            this.colHtConfirmeDate.Name = "colHtConfirmeDate";
            this.colHtConfirmeDate.Visible = true;
            // 
            // colOpConfirme
            // 
            this.colOpConfirme.Caption = "Operator";
            this.colOpConfirme.ColumnEdit = this.repositoryItemLookUpEdit46;
            this.colOpConfirme.CustomizationCaption = "Operator Konfirme";
            this.colOpConfirme.FieldName = "OpConfirme";
            this.colOpConfirme.Name = "colOpConfirme";
            this.colOpConfirme.Visible = true;
            // 
            // repositoryItemLookUpEdit46
            // 
            this.repositoryItemLookUpEdit46.AutoHeight = false;
            this.repositoryItemLookUpEdit46.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit46.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Code")});
            this.repositoryItemLookUpEdit46.DataSource = this.HotelConfirmeSource;
            this.repositoryItemLookUpEdit46.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit46.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemLookUpEdit46.Name = "repositoryItemLookUpEdit46";
            this.repositoryItemLookUpEdit46.NullText = "";
            this.repositoryItemLookUpEdit46.ValueMember = "RecId";
            // 
            // colOpConfirmeDate
            // 
            this.colOpConfirmeDate.Caption = "Operator tarih";
            this.colOpConfirmeDate.CustomizationCaption = "Operator Konfirme Tarih";
            this.colOpConfirmeDate.DisplayFormat.FormatString = "G";
            this.colOpConfirmeDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOpConfirmeDate.FieldName = "OpConfirmeDate";
            this.colOpConfirmeDate.Name = "colOpConfirmeDate";
            this.colOpConfirmeDate.Visible = true;
            // 
            // gridBand11
            // 
            this.gridBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand11.Caption = "Kod";
            this.gridBand11.Columns.Add(this.colAuthority2);
            this.gridBand11.Columns.Add(this.colCode12);
            this.gridBand11.Columns.Add(this.colCode22);
            this.gridBand11.Columns.Add(this.colCode32);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.VisibleIndex = 7;
            this.gridBand11.Width = 300;
            // 
            // colAuthority2
            // 
            this.colAuthority2.Caption = "Yetki Kodu";
            this.colAuthority2.ColumnEdit = this.repositoryItemLookUpEdit24;
            this.colAuthority2.FieldName = "Authority";
            this.colAuthority2.Name = "colAuthority2";
            this.colAuthority2.Visible = true;
            // 
            // repositoryItemLookUpEdit24
            // 
            this.repositoryItemLookUpEdit24.AutoHeight = false;
            this.repositoryItemLookUpEdit24.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit24.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "KOD")});
            this.repositoryItemLookUpEdit24.DisplayMember = "Code";
            this.repositoryItemLookUpEdit24.Name = "repositoryItemLookUpEdit24";
            this.repositoryItemLookUpEdit24.NullText = "";
            this.repositoryItemLookUpEdit24.ValueMember = "RecId";
            // 
            // colCode12
            // 
            this.colCode12.Caption = "Kod 1";
            this.colCode12.FieldName = "Code1";
            this.colCode12.Name = "colCode12";
            this.colCode12.Visible = true;
            // 
            // colCode22
            // 
            this.colCode22.Caption = "Kod 2";
            this.colCode22.FieldName = "Code2";
            this.colCode22.Name = "colCode22";
            this.colCode22.Visible = true;
            // 
            // colCode32
            // 
            this.colCode32.Caption = "Kod 3";
            this.colCode32.FieldName = "Code3";
            this.colCode32.Name = "colCode32";
            this.colCode32.Visible = true;
            // 
            // gridBand12
            // 
            this.gridBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand12.Caption = "Kayıt Bilgisi";
            this.gridBand12.Columns.Add(this.colRecId3);
            this.gridBand12.Columns.Add(this.colCompanyId1);
            this.gridBand12.Columns.Add(this.colRecordSource);
            this.gridBand12.Columns.Add(this.colReservation1);
            this.gridBand12.Columns.Add(this.colRecordUser1);
            this.gridBand12.Columns.Add(this.colUpdateUser1);
            this.gridBand12.Columns.Add(this.colB2bUserCode);
            this.gridBand12.Columns.Add(this.colUpdateDate1);
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.VisibleIndex = 8;
            this.gridBand12.Width = 575;
            // 
            // colRecId3
            // 
            this.colRecId3.Caption = "Kayıt No";
            this.colRecId3.FieldName = "RecId";
            this.colRecId3.Name = "colRecId3";
            this.colRecId3.Visible = true;
            this.colRecId3.Width = 50;
            // 
            // colCompanyId1
            // 
            this.colCompanyId1.Caption = "Şirket";
            this.colCompanyId1.ColumnEdit = this.repositoryItemLookUpEdit57;
            this.colCompanyId1.FieldName = "CompanyId";
            this.colCompanyId1.Name = "colCompanyId1";
            this.colCompanyId1.Visible = true;
            // 
            // repositoryItemLookUpEdit57
            // 
            this.repositoryItemLookUpEdit57.AutoHeight = false;
            this.repositoryItemLookUpEdit57.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit57.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CompanyCode", "Code")});
            this.repositoryItemLookUpEdit57.DisplayMember = "CompanyCode";
            this.repositoryItemLookUpEdit57.Name = "repositoryItemLookUpEdit57";
            this.repositoryItemLookUpEdit57.NullText = "";
            this.repositoryItemLookUpEdit57.ValueMember = "RecId";
            // 
            // colReservation1
            // 
            this.colReservation1.Caption = "Kayıt tarihi";
            this.colReservation1.DisplayFormat.FormatString = "G";
            this.colReservation1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReservation1.FieldName = "RecordDate";
            this.colReservation1.Name = "colReservation1";
            this.colReservation1.Visible = true;
            // 
            // colRecordUser1
            // 
            this.colRecordUser1.Caption = "Kaydeden";
            this.colRecordUser1.FieldName = "RecordUser";
            this.colRecordUser1.Name = "colRecordUser1";
            this.colRecordUser1.Visible = true;
            // 
            // colUpdateUser1
            // 
            this.colUpdateUser1.Caption = "Güncelleyen";
            this.colUpdateUser1.FieldName = "UpdateUser";
            this.colUpdateUser1.Name = "colUpdateUser1";
            this.colUpdateUser1.Visible = true;
            // 
            // colB2bUserCode
            // 
            this.colB2bUserCode.Caption = "B2b Kullanıcı";
            this.colB2bUserCode.FieldName = "B2bUserCode";
            this.colB2bUserCode.Name = "colB2bUserCode";
            this.colB2bUserCode.Visible = true;
            // 
            // colUpdateDate1
            // 
            this.colUpdateDate1.Caption = "Güncellleme Tarihi";
            this.colUpdateDate1.DisplayFormat.FormatString = "G";
            this.colUpdateDate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colUpdateDate1.FieldName = "UpdateDate";
            this.colUpdateDate1.Name = "colUpdateDate1";
            this.colUpdateDate1.Visible = true;
            // 
            // gridBand16
            // 
            this.gridBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand16.Caption = "Notlar";
            this.gridBand16.Columns.Add(this.bandedGridColumn17);
            this.gridBand16.Columns.Add(this.bandedGridColumn18);
            this.gridBand16.Columns.Add(this.colHotelRemark);
            this.gridBand16.Columns.Add(this.colTransferRemark);
            this.gridBand16.Columns.Add(this.colWebHotelRemark);
            this.gridBand16.Columns.Add(this.colPacketRemark);
            this.gridBand16.Columns.Add(this.colSalePacketRemark);
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.VisibleIndex = 9;
            this.gridBand16.Width = 525;
            // 
            // bandedGridColumn17
            // 
            this.bandedGridColumn17.Caption = "Rezervasyon";
            this.bandedGridColumn17.FieldName = "Remark";
            this.bandedGridColumn17.Name = "bandedGridColumn17";
            this.bandedGridColumn17.Visible = true;
            // 
            // bandedGridColumn18
            // 
            this.bandedGridColumn18.Caption = "Operator";
            this.bandedGridColumn18.FieldName = "OperatorRemark";
            this.bandedGridColumn18.Name = "bandedGridColumn18";
            this.bandedGridColumn18.Visible = true;
            // 
            // colHotelRemark
            // 
            this.colHotelRemark.Caption = "Otel";
            this.colHotelRemark.FieldName = "HotelRemark";
            this.colHotelRemark.Name = "colHotelRemark";
            this.colHotelRemark.Visible = true;
            // 
            // colTransferRemark
            // 
            this.colTransferRemark.Caption = "Transfer";
            this.colTransferRemark.FieldName = "TransferRemark";
            this.colTransferRemark.Name = "colTransferRemark";
            this.colTransferRemark.Visible = true;
            // 
            // colWebHotelRemark
            // 
            this.colWebHotelRemark.Caption = "Harici Not";
            this.colWebHotelRemark.FieldName = "WebHotelRemark";
            this.colWebHotelRemark.Name = "colWebHotelRemark";
            this.colWebHotelRemark.Visible = true;
            // 
            // colPacketRemark
            // 
            this.colPacketRemark.Caption = "Alış Paket";
            this.colPacketRemark.FieldName = "PacketRemark";
            this.colPacketRemark.Name = "colPacketRemark";
            this.colPacketRemark.Visible = true;
            // 
            // colSalePacketRemark
            // 
            this.colSalePacketRemark.Caption = "Satış Paket";
            this.colSalePacketRemark.FieldName = "SalePacketRemark";
            this.colSalePacketRemark.Name = "colSalePacketRemark";
            this.colSalePacketRemark.Visible = true;
            // 
            // gridBand17
            // 
            this.gridBand17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand17.Caption = "Fatura Farkı";
            this.gridBand17.Columns.Add(this.colBuyInvoiceDifference);
            this.gridBand17.Columns.Add(this.colBuyInvoiceCurrency);
            this.gridBand17.Columns.Add(this.colSaleInvoiceDifference);
            this.gridBand17.Columns.Add(this.colSaleInvoiceCurrency);
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.VisibleIndex = 10;
            this.gridBand17.Width = 300;
            // 
            // colBuyInvoiceDifference
            // 
            this.colBuyInvoiceDifference.Caption = "Alış";
            this.colBuyInvoiceDifference.CustomizationCaption = "Fatura Alış";
            this.colBuyInvoiceDifference.FieldName = "BuyInvoiceDifference";
            this.colBuyInvoiceDifference.Name = "colBuyInvoiceDifference";
            this.colBuyInvoiceDifference.Visible = true;
            // 
            // colBuyInvoiceCurrency
            // 
            this.colBuyInvoiceCurrency.Caption = "Alış Döviz";
            this.colBuyInvoiceCurrency.ColumnEdit = this.repositoryItemLookUpEdit49;
            this.colBuyInvoiceCurrency.CustomizationCaption = "Fatura Alış Döviz";
            this.colBuyInvoiceCurrency.FieldName = "BuyInvoiceCurrency";
            this.colBuyInvoiceCurrency.Name = "colBuyInvoiceCurrency";
            this.colBuyInvoiceCurrency.Visible = true;
            // 
            // repositoryItemLookUpEdit49
            // 
            this.repositoryItemLookUpEdit49.AutoHeight = false;
            this.repositoryItemLookUpEdit49.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit49.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Code")});
            this.repositoryItemLookUpEdit49.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit49.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit49.Name = "repositoryItemLookUpEdit49";
            this.repositoryItemLookUpEdit49.NullText = "";
            this.repositoryItemLookUpEdit49.ValueMember = "RecId";
            // 
            // colSaleInvoiceDifference
            // 
            this.colSaleInvoiceDifference.Caption = "Satış";
            this.colSaleInvoiceDifference.CustomizationCaption = "Fatura Satış";
            this.colSaleInvoiceDifference.FieldName = "SaleInvoiceDifference";
            this.colSaleInvoiceDifference.Name = "colSaleInvoiceDifference";
            this.colSaleInvoiceDifference.Visible = true;
            // 
            // colSaleInvoiceCurrency
            // 
            this.colSaleInvoiceCurrency.Caption = "Satış Döviz";
            this.colSaleInvoiceCurrency.ColumnEdit = this.repositoryItemLookUpEdit50;
            this.colSaleInvoiceCurrency.CustomizationCaption = "Fatura Satış Döviz";
            this.colSaleInvoiceCurrency.FieldName = "SaleInvoiceCurrency";
            this.colSaleInvoiceCurrency.Name = "colSaleInvoiceCurrency";
            this.colSaleInvoiceCurrency.Visible = true;
            // 
            // repositoryItemLookUpEdit50
            // 
            this.repositoryItemLookUpEdit50.AutoHeight = false;
            this.repositoryItemLookUpEdit50.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit50.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Code")});
            this.repositoryItemLookUpEdit50.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit50.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit50.Name = "repositoryItemLookUpEdit50";
            this.repositoryItemLookUpEdit50.NullText = "";
            this.repositoryItemLookUpEdit50.ValueMember = "RecId";
            // 
            // gridBand18
            // 
            this.gridBand18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand18.Caption = "Hesaplama";
            this.gridBand18.Columns.Add(this.colSaleCaclUser);
            this.gridBand18.Columns.Add(this.colSaleCalcDate);
            this.gridBand18.Columns.Add(this.colBuyCaclUser);
            this.gridBand18.Columns.Add(this.colBuyCaclDate);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.VisibleIndex = 11;
            this.gridBand18.Width = 300;
            // 
            // colSaleCaclUser
            // 
            this.colSaleCaclUser.Caption = "Satış Kullanıcı";
            this.colSaleCaclUser.FieldName = "SaleCaclUser";
            this.colSaleCaclUser.Name = "colSaleCaclUser";
            this.colSaleCaclUser.Visible = true;
            // 
            // colSaleCalcDate
            // 
            this.colSaleCalcDate.Caption = "Satış Tarih";
            this.colSaleCalcDate.CustomizationCaption = "Satış Hesaplama Tarihi";
            this.colSaleCalcDate.DisplayFormat.FormatString = "G";
            this.colSaleCalcDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSaleCalcDate.FieldName = "SaleCalcDate";
            this.colSaleCalcDate.Name = "colSaleCalcDate";
            this.colSaleCalcDate.Visible = true;
            // 
            // colBuyCaclUser
            // 
            this.colBuyCaclUser.Caption = "Alış Kullanıcı";
            this.colBuyCaclUser.FieldName = "BuyCalcUser";
            this.colBuyCaclUser.Name = "colBuyCaclUser";
            this.colBuyCaclUser.Visible = true;
            // 
            // colBuyCaclDate
            // 
            this.colBuyCaclDate.Caption = "Alış Tarih";
            this.colBuyCaclDate.CustomizationCaption = "Alış Hesaplama Tarihi";
            this.colBuyCaclDate.DisplayFormat.FormatString = "G";
            this.colBuyCaclDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colBuyCaclDate.FieldName = "BuyCalcDate";
            this.colBuyCaclDate.Name = "colBuyCaclDate";
            this.colBuyCaclDate.Visible = true;
            // 
            // gridBand19
            // 
            this.gridBand19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand19.Caption = "Vade";
            this.gridBand19.Columns.Add(this.colSaleDueDate);
            this.gridBand19.Columns.Add(this.colBuyDueDate);
            this.gridBand19.Name = "gridBand19";
            this.gridBand19.VisibleIndex = 12;
            this.gridBand19.Width = 150;
            // 
            // colSaleDueDate
            // 
            this.colSaleDueDate.Caption = "Satış";
            this.colSaleDueDate.CustomizationCaption = "Satış Vade";
            this.colSaleDueDate.FieldName = "SaleDueDate";
            this.colSaleDueDate.Name = "colSaleDueDate";
            this.colSaleDueDate.Visible = true;
            // 
            // colBuyDueDate
            // 
            this.colBuyDueDate.Caption = "Alış";
            this.colBuyDueDate.CustomizationCaption = "Alış Vade";
            this.colBuyDueDate.FieldName = "BuyDueDate";
            this.colBuyDueDate.Name = "colBuyDueDate";
            this.colBuyDueDate.Visible = true;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "Konaklama ind.";
            this.gridBand1.Columns.Add(this.colBuyDiscount);
            this.gridBand1.Columns.Add(this.colSaleDiscount);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 13;
            this.gridBand1.Width = 150;
            // 
            // colBuyDiscount
            // 
            this.colBuyDiscount.Caption = "Alış";
            this.colBuyDiscount.CustomizationCaption = "Alış ind.";
            this.colBuyDiscount.DisplayFormat.FormatString = "n2";
            this.colBuyDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBuyDiscount.FieldName = "BuyDiscount";
            this.colBuyDiscount.Name = "colBuyDiscount";
            this.colBuyDiscount.Visible = true;
            // 
            // colSaleDiscount
            // 
            this.colSaleDiscount.Caption = "Satış";
            this.colSaleDiscount.CustomizationCaption = "Satış ind.";
            this.colSaleDiscount.DisplayFormat.FormatString = "n2";
            this.colSaleDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSaleDiscount.FieldName = "SaleDiscount";
            this.colSaleDiscount.Name = "colSaleDiscount";
            this.colSaleDiscount.Visible = true;
            // 
            // colCatalogAmount1
            // 
            this.colCatalogAmount1.Caption = "ÖdemeTahsilat";
            this.colCatalogAmount1.DisplayFormat.FormatString = "n2";
            this.colCatalogAmount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCatalogAmount1.FieldName = "CatalogPayment";
            this.colCatalogAmount1.Name = "colCatalogAmount1";
            this.colCatalogAmount1.Visible = true;
            // 
            // repositoryItemLookUpEdit31
            // 
            this.repositoryItemLookUpEdit31.AutoHeight = false;
            this.repositoryItemLookUpEdit31.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit31.Name = "repositoryItemLookUpEdit31";
            this.repositoryItemLookUpEdit31.NullText = "";
            this.repositoryItemLookUpEdit31.ValueMember = "RecId";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Export";
            this.barSubItem2.Id = 31;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // ContractCatalogList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 591);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContractCatalogList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Katkı Payları";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContractCatalogList_FormClosing);
            this.Load += new System.EventHandler(this.ContractCatalogList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContractCatalogList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel1.PerformLayout();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubregionSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chBuyPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdBuySale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatalogRequestSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasonbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelGrplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contractCatalogResponseBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KatkiTurSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KarsilikSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KdvSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReserDetailbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoardbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResTypeSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelConfirmeSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
