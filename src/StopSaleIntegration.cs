/*
 * Fetches stop-sale and free-sale notices from a remote source, shows them for review and turns
 * the checked ones into local stop-sale records. The Yenile button fetches notices using the
 * chosen date ranges, hotel and type, then splits them into ones already imported and new ones,
 * and binds the two lists to two grid tabs. The Tamam button (F3) runs UpdateSale on the UI thread
 * through a task. UpdateSale maps each checked notice's hotel, markets, room types and
 * accommodations onto local ids and sends every notice it can map, writing problems to the
 * Açıklama column. Notices sent successfully move from the new list to the imported list. Sales
 * stays empty until the first refresh.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;

namespace BelteTix
{
    /// <summary>
    /// The grids see the list fields below only through binding sources, so any list replaced with
    /// a new instance must be reassigned to its binding source.
    /// </summary>
    public class StopSaleIntegration : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key passed to BelteTixMain.yetki to load this form's authority entries; UpdateSale
        /// stamps the first entry's RecId on every record.
        /// </summary>
        private string formName = "StopSale";
        /// <summary>
        /// Set on each refresh; when it comes back empty, no notices are fetched.
        /// </summary>
        private string authorizationToken;
        /// <summary>
        /// Notices not yet imported, shown in grdNewSale; the Check flag edited in the grid selects
        /// which ones UpdateSale sends.
        /// </summary>
        private List<SaleInfo> Sales = new List<SaleInfo>();
        /// <summary>
        /// Notices already imported, shown in grdOldSale; filled by refresh and extended by
        /// UpdateSale after each successful send.
        /// </summary>
        private List<SaleInfo> ImportedSales = new List<SaleInfo>();
        /// <summary>
        /// Local hotels with their room types; UpdateSale matches notices against
        /// HotelInformationId and HotelRoomTypes.
        /// </summary>
        private List<Hotel> Hotels = new List<Hotel>();
        private List<Authority> authority = new List<Authority>();

        public StopSaleIntegration()
        {
            InitializeComponent();
            this.Cursor = Cursors.WaitCursor;
            // Loaded once before the form shows, so every UpdateSale run uses this snapshot for
            // the life of the form.
            Hotels = BelteTixMain.rClient.GetHotelsWithRoom();
            hotelBindingSource.DataSource = Hotels;
            authority = BelteTixMain.yetki(formName);
            // The hotel picker lists BelteTixMain.hotelList, not Hotels; its value is
            // HotelInformationId, which refresh uses as the hotel filter.
            HotelSource.DataSource = BelteTixMain.hotelList;


            this.Cursor = Cursors.Default;
        }

        private void StopSaleIntegration_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even when a grid or editor has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Bound to Tamam and F3. Nothing is awaited; the continuation runs on the UI
        /// synchronization context, so it may reset the cursor and show message boxes.
        /// </summary>
        private async void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var taskMarket = UpdateSaleTask();
            taskMarket.ContinueWith(x =>
            {
                if (x.Status == System.Threading.Tasks.TaskStatus.RanToCompletion)
                {
                    this.Cursor = Cursors.Default;
                    // UpdateSale sets ErrorType 3 when a notice has unresolved names; any other
                    // value, including a non-zero server result, leads to the completion message.
                    if (x.Result.ErrorType == 3)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, x.Result.Message), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Aktarım tamamlandı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (x.IsFaulted)
                {
                    this.Cursor = Cursors.Default;
                    XtraMessageBox.Show(x.Exception.GetBaseException().Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        public System.Threading.Tasks.Task<returnMessage> UpdateSaleTask()
        {
            // The task's thread only marshals UpdateSale back to the form's thread through Invoke,
            // since UpdateSale reads and writes grid and bar controls; the task completes with
            // UpdateSale's return value or faults with its exception.
            var task = new System.Threading.Tasks.Task<returnMessage>(() => (returnMessage)Invoke(new Func<returnMessage>(UpdateSale)));
            task.Start();
            return task;
        }


        /// <summary>
        /// Builds and sends one ResStopSale per checked notice, mapping remote ids to local ones
        /// through Hotels and the BelteTixMain lists. The value returned is whatever the last
        /// processed notice left in result, so it does not summarize earlier notices.
        /// </summary>
        public returnMessage UpdateSale()
        {
            returnMessage result = new returnMessage();
            result.ErrorType = 0;
            result.Message = string.Empty;

            // Commits a check box still being edited in the grid, so the Check values read next
            // are current.
            gridView8.CloseEditor();

            var items = Sales.Where(r => r.Check == true).ToList();
            // With nothing checked, the ErrorType 0 result is returned and the caller reports
            // completion.
            if (!items.Any())
                return result;

            // The counter advances twice per notice, before and after its send; for 3 notices
            // Maximum is 6 and the bar reads 2 after the first one.
            repositoryItemProgressBar1.Maximum = items.Count * 2;
            repositoryItemProgressBar1.Step = 1;

            int CountRec = 0;
            foreach (var item in items)
            {
                CountRec++;
                barEditItem1.EditValue = CountRec;

                ResStopSale newItem = new ResStopSale();
                newItem.Active = 0;
                newItem.BeginDate = item.BeginDate;
                newItem.EndDate = item.EndDate;
                newItem.DeclareDate = item.CreationDate;
                newItem.SaveDate = DateTime.Now;
                // Needs at least one authority entry; an empty list throws
                // ArgumentOutOfRangeException, which faults the task.
                newItem.Authority = authority[0].RecId;
                newItem.RecordSource = 1;
                newItem.RecordUser = BelteTixMain.bizimUser.UserCode;
                newItem.SaleInformationId = item.Id;
                newItem.State = BelteTix.Data.State.New;
                newItem.StopSaleMarkets = new List<StopSaleMarket>();
                newItem.StopSaleRooms = new List<StopSaleRoom>();
                newItem.StopSaleOperatorLists = new List<StopSaleOperatorList>();
                // Cleared for each run, since the send decision below depends on this text staying
                // empty.
                item.ErrorDescription = string.Empty;

                newItem.OperatorRemark = string.Empty;
                newItem.RoomRemark = string.Empty;
                newItem.MarketRemark = string.Empty;

                // 0 for every type except Free, which maps to 1.
                newItem.StopType = 0;
                if (item.Type == SaleType.Free)
                {
                    newItem.StopType = 1;
                }



                List<int> markets = new List<int>();
                item.isError = false;
                // If the notice's hotel has no local match, the hotel name goes into
                // ErrorDescription, so the notice is not sent, and the room loop below stops at
                // once.
                var hotelCheck = Hotels.FirstOrDefault(r => r.HotelInformationId == item.Hotel.Id);
                if (hotelCheck == null)
                {
                    item.ErrorDescription += item.Hotel.Name;
                    item.isError = true;
                }
                else
                {
                    newItem.HotelId = hotelCheck.RecId;

                }
                // A remote market may map to several local markets; each match adds its code to
                // MarketRemark, adds a StopSaleMarket link and adds its RecId to markets for the
                // operator step. Remote markets with no match are skipped without any note.
                foreach (var mr in item.Markets)
                {

                    var marketCheck = BelteTixMain.MarketList.Where(r => r.MarketInformationId == mr.Id).ToList();
                    if (marketCheck == null || !marketCheck.Any())
                        continue;

                    foreach (var itm in marketCheck)
                    {
                        newItem.MarketRemark += itm.Code + ",";
                        newItem.StopSaleMarkets.Add(new StopSaleMarket { MarketId = itm.RecId, State = BelteTix.Data.State.New, StopSaleId = newItem.RecId });
                        markets.Add(itm.RecId);
                    }
                }
                // This sets isError without touching ErrorDescription, so a notice with no mapped
                // markets is still sent; isError is not read in this method.
                if (!newItem.StopSaleMarkets.Any())
                {
                    item.isError = true;
                }

                // Drops the trailing separator, e.g. "A,B," becomes "A,B".
                newItem.MarketRemark = newItem.MarketRemark.TrimEnd(',');
                foreach (var mr in item.RoomTypes)
                {
                    if (hotelCheck == null)
                    {
                        item.isError = true;
                        break;
                    }

                    // Only room types still checked are sent; refresh checks all of them.
                    if (!mr.Check)
                        continue;

                    // Names of unmatched room types are appended to ErrorDescription with no
                    // separator, which blocks sending the notice.
                    var roomTypeCheck = hotelCheck.HotelRoomTypes.Where(r => r.RoomTypeInformationId == mr.Id).ToList();
                    if (roomTypeCheck == null || !roomTypeCheck.Any())
                    {
                        item.ErrorDescription += mr.Name;
                        item.isError = true;
                        continue;
                    }

                    // Each local room type matched to the remote one becomes its own StopSaleRoom.
                    // It carries every accommodation value of the remote room type, plus a
                    // comma-joined remark built from the AdultTypeList entries whose Adults equals
                    // each value.
                    foreach (var hr in roomTypeCheck)
                    {
                        StopSaleRoom sr = new StopSaleRoom();
                        sr.RoomInformationId = mr.Id;
                        sr.RoomTypeId = hr.RecId;
                        sr.State = BelteTix.Data.State.New;
                        sr.StopSaleId = newItem.RecId;
                        sr.StopSaleRoomAccAccomodations = new List<StopSaleRoomAccAccomodation>();
                        sr.AccommodationRemark = string.Empty;
                        foreach (var it in mr.Accomodations)
                        {
                            sr.StopSaleRoomAccAccomodations.Add(new StopSaleRoomAccAccomodation { RoomId = sr.RecId, State = BelteTix.Data.State.New, Accomodation = (int)it });
                            var adultType = BelteTixMain.AdultTypeList.FirstOrDefault(r => r.Adults == (int)it);
                            if (adultType != null)
                            {
                                sr.AccommodationRemark += string.Format("{0},", adultType.Remark);
                            }
                        }

                        // RoomRemark takes the code of the RoomTypeList entry whose RecId equals
                        // the matched room's RoomTypeId; a room with no such entry adds nothing.
                        var itemm = BelteTixMain.RoomTypeList.FirstOrDefault(r => r.RecId == hr.RoomTypeId);
                        if (itemm != null)
                        {
                            newItem.RoomRemark += itemm.Code + ",";
                        }

                        sr.AccommodationRemark = sr.AccommodationRemark.TrimEnd(',');
                        newItem.StopSaleRooms.Add(sr);
                    }
                }

                newItem.RoomRemark = newItem.RoomRemark.TrimEnd(',');

                // Operators come from every local market collected above; an operator reached
                // through two markets is listed once, deduplicated by OperatorId.
                foreach (var it in markets)
                {
                    var ope = BelteTixMain.operatorList.Where(p => p.MarketId == it).ToList();
                    if (ope == null)
                        continue;

                    if (ope.Count <= 0)
                        continue;

                    foreach (var op in ope)
                    {
                        var operatorlist = newItem.StopSaleOperatorLists.FirstOrDefault(r => r.OperatorId == op.RecId);
                        if (operatorlist == null)
                        {
                            var operatorItem = new StopSaleOperatorList();
                            operatorItem.OperatorId = op.RecId;
                            operatorItem.StopSaleId = newItem.RecId;
                            operatorItem.State = BelteTix.Data.State.New;
                            newItem.StopSaleOperatorLists.Add(operatorItem);
                        }
                    }
                }


                // Only ErrorDescription gates the send. A non-zero server result is shown in the
                // row's Açıklama column; on success the notice is flagged and added to
                // ImportedSales.
                if (string.IsNullOrEmpty(item.ErrorDescription))
                {
                    result = BelteTixMain.rClient.UpdateStopSale(newItem);
                    if (result.ErrorType != 0)
                    {
                        item.ErrorDescription = result.Message;
                    }
                    else
                    {
                        item.isSuccess = true;
                        ImportedSales.Add(item);
                    }
                }
                else
                {
                    // Makes the caller show this message instead of the completion one, unless a
                    // later notice overwrites result.
                    result.ErrorType = 3;
                    result.Message = "Aktarım tamamlanamadı,Açıklama Sutununu kontrol ediniz";
                }


                CountRec++;
                barEditItem1.EditValue = CountRec;

            }




            // After a refresh, Sales and ImportedSales are the same lists bound to the grids, so
            // the move only needs the grids refreshed to show.
            Sales.RemoveAll(r => r.isSuccess == true);
            grdNewSale.RefreshDataSource();
            grdOldSale.RefreshDataSource();
            return result;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // All three connection settings must be set; otherwise the button does nothing, not
            // even rebinding.
            if (!string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.HotelInformationAddress)
                && !string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.HotelInformationAppKey)
                && !string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.HotelInformationSecretKey))
            {
                InformationFilterForStopSales filter = new InformationFilterForStopSales();

                authorizationToken = BelteTixMain.rClient.GetAuthorizationToken(BelteTixMain.RenlatorParamater.HotelInformationAddress, BelteTixMain.RenlatorParamater.HotelInformationAppKey, BelteTixMain.RenlatorParamater.HotelInformationSecretKey);
                // Without a token no notices are fetched, but the current lists are still rebound
                // below.
                if (!string.IsNullOrEmpty(authorizationToken))
                {
                    // Empty date editors widen the range to 1900-01-01 through 2099-12-31.
                    filter.FirstBeginDate = BBdateEdit2.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)BBdateEdit2.EditValue;
                    filter.LastBeginDate = BBEdateEdit1.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)BBEdateEdit1.EditValue;
                    filter.FirstEndDate = EBSbegdateEdit4.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)EBSbegdateEdit4.EditValue;
                    filter.LastEndDate = EESbegEnddateEdit3.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)EESbegEnddateEdit3.EditValue;
                    // Convert.ToInt32 turns an empty picker (null) into 0, which the next step
                    // turns into null so no hotel id is sent.
                    filter.HotelId = Convert.ToInt32(searchLookUpEdit1.EditValue);
                    filter.Type = default(SaleType);

                    if (filter.HotelId == 0)
                        filter.HotelId = null;

                    // Only the exact texts Stop and Free set a type; Hepsi or an empty box keep
                    // default(SaleType).
                    if (this.comboBoxEdit1.Text == "Stop")
                    {
                        filter.Type = SaleType.Stop;
                    }

                    if (this.comboBoxEdit1.Text == "Free")
                    {
                        filter.Type = SaleType.Free;
                    }

                    // Sales is replaced by a new list, which is why it is reassigned to its
                    // binding source at the end.
                    Sales = BelteTixMain.rClient.GetSaleFromHotelInformation(authorizationToken, filter);
                    var importedSale = BelteTixMain.rClient.GetImportesStopSaleFromHotelInformation(filter);
                    // Notices whose Id is in the imported id list move to ImportedSales; the rest
                    // stay and get every room type checked. When the fetch returns nothing,
                    // ImportedSales keeps its previous list.
                    if (Sales.Any())
                    {
                        ImportedSales = Sales.Where(r => importedSale.Contains(r.Id)).ToList();
                        Sales.RemoveAll(r => importedSale.Contains(r.Id));

                        foreach (var item in Sales)
                        {
                            item.RoomTypes.ForEach(p => p.Check = true);
                        }
                    }

                }


                saleInfoBindingSource.DataSource = Sales;
                ImportedSalesSource.DataSource = ImportedSales;
            }
        }

        private void StopSaleIntegration_Load(object sender, EventArgs e)
        {

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components only on explicit disposal, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a status bar holding Tamam (F3), Vazgeç and a progress bar, and a top panel
        /// with four date editors, the hotel picker, the type combo and Yenile. Below them sit two
        /// tabs: Yeni with grdNewSale and Aktarılanlar with grdOldSale. In grdNewSale only the
        /// Check and Açıklama columns are editable, and KeyPreview is enabled for the Escape
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new BarManager(this.components);
            this.bar3 = new Bar();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barEditItem1 = new BarEditItem();
            this.repositoryItemProgressBar1 = new RepositoryItemProgressBar();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem6 = new BarButtonItem();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.saleInfoBindingSource = new BindingSource(this.components);
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPage3 = new XtraTabPage();
            this.grdNewSale = new GridControl();
            this.gridView8 = new GridView();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.colBeginDate = new GridColumn();
            this.colEndDate = new GridColumn();
            this.colCreationDate = new GridColumn();
            this.colHotel = new GridColumn();
            this.colType = new GridColumn();
            this.colErrorDescription = new GridColumn();
            this.repositoryItemCalcEdit1 = new RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit2 = new RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit3 = new RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit4 = new RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit5 = new RepositoryItemCalcEdit();
            this.repositoryItemLookUpEdit4 = new RepositoryItemLookUpEdit();
            this.repositoryItemPopupContainerEdit1 = new RepositoryItemPopupContainerEdit();
            this.xtraTabPage1 = new XtraTabPage();
            this.grdOldSale = new GridControl();
            this.ImportedSalesSource = new BindingSource(this.components);
            this.gridView1 = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.repositoryItemCalcEdit6 = new RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit7 = new RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit8 = new RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit9 = new RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit10 = new RepositoryItemCalcEdit();
            this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            this.repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            this.repositoryItemPopupContainerEdit2 = new RepositoryItemPopupContainerEdit();
            this.hotelBindingSource = new BindingSource(this.components);
            this.panelControl2 = new PanelControl();
            this.labelControl6 = new LabelControl();
            this.comboBoxEdit1 = new ComboBoxEdit();
            this.simpleButton1 = new SimpleButton();
            this.labelControl4 = new LabelControl();
            this.EESbegEnddateEdit3 = new DateEdit();
            this.EBSbegdateEdit4 = new DateEdit();
            this.labelControl5 = new LabelControl();
            this.searchLookUpEdit1 = new SearchLookUpEdit();
            this.HotelSource = new BindingSource(this.components);
            this.searchLookUpEdit1View = new GridView();
            this.colHotelCode2 = new GridColumn();
            this.colHotelName2 = new GridColumn();
            this.labelControl3 = new LabelControl();
            this.BBEdateEdit1 = new DateEdit();
            this.BBdateEdit2 = new DateEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNewSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOldSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportedSalesSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EESbegEnddateEdit3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EESbegEnddateEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EBSbegdateEdit4.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EBSbegdateEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BBEdateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BBEdateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BBdateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BBdateEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem6,
            this.barEditItem1});
            this.barManager1.MaxItemId = 9;
            this.barManager1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemProgressBar1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barButtonItem1),
            new LinkPersistInfo(this.barButtonItem2, true),
            new LinkPersistInfo(this.barEditItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Tamam";
            this.barButtonItem1.Glyph = Resources.accept;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ItemShortcut = new BarShortcut(Keys.F3);
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Vazgeç";
            this.barButtonItem2.Glyph = Resources.cancel;
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemProgressBar1;
            this.barEditItem1.Id = 8;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 441;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Margin = new Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new Size(1016, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 492);
            this.barDockControlBottom.Margin = new Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new Size(1016, 31);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Margin = new Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new Size(0, 492);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(1016, 0);
            this.barDockControlRight.Margin = new Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new Size(0, 492);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "İptal";
            this.barButtonItem3.Glyph = Resources.delete;
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Kopyala";
            this.barButtonItem4.Glyph = Resources.wand;
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.ItemShortcut = new BarShortcut((Keys.Control | Keys.F3));
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.Visibility = BarItemVisibility.Never;
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Id = 6;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // saleInfoBindingSource
            // 
            this.saleInfoBindingSource.DataSource = typeof(SaleInfo);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new Point(0, 108);
            this.xtraTabControl1.Margin = new Padding(3, 4, 3, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage3;
            this.xtraTabControl1.Size = new Size(1016, 384);
            this.xtraTabControl1.TabIndex = 311;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage1});
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.grdNewSale);
            this.xtraTabPage3.Margin = new Padding(3, 4, 3, 4);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new Size(1010, 353);
            this.xtraTabPage3.Text = "Yeni ";
            // 
            // grdNewSale
            // 
            this.grdNewSale.DataSource = this.saleInfoBindingSource;
            this.grdNewSale.Dock = DockStyle.Fill;
            this.grdNewSale.EmbeddedNavigator.Margin = new Padding(3, 4, 3, 4);
            this.grdNewSale.Location = new Point(0, 0);
            this.grdNewSale.MainView = this.gridView8;
            this.grdNewSale.Margin = new Padding(3, 4, 3, 4);
            this.grdNewSale.Name = "grdNewSale";
            this.grdNewSale.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCalcEdit1,
            this.repositoryItemCalcEdit2,
            this.repositoryItemCalcEdit3,
            this.repositoryItemCalcEdit4,
            this.repositoryItemCalcEdit5,
            this.repositoryItemCheckEdit1,
            this.repositoryItemLookUpEdit4,
            this.repositoryItemPopupContainerEdit1});
            this.grdNewSale.Size = new Size(1010, 353);
            this.grdNewSale.TabIndex = 1;
            this.grdNewSale.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView8 });
            // 
            // gridView8
            // 
            this.gridView8.Columns.AddRange(new GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.colBeginDate,
            this.colEndDate,
            this.colCreationDate,
            this.colHotel,
            this.colType,
            this.colErrorDescription});
            this.gridView8.GridControl = this.grdNewSale;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsView.ColumnAutoWidth = false;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "RecId";
            this.gridColumn7.FieldName = "Id";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = " ";
            this.gridColumn8.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn8.FieldName = "Check";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 33;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = StyleIndeterminate.Unchecked;
            // 
            // colBeginDate
            // 
            this.colBeginDate.Caption = "Başlangıç";
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.OptionsColumn.AllowEdit = false;
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 1;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Bitiş";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.AllowEdit = false;
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 2;
            // 
            // colCreationDate
            // 
            this.colCreationDate.Caption = "Bildirim";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.OptionsColumn.AllowEdit = false;
            this.colCreationDate.Visible = true;
            this.colCreationDate.VisibleIndex = 3;
            // 
            // colHotel
            // 
            this.colHotel.Caption = "Otel";
            this.colHotel.FieldName = "Hotel.Name";
            this.colHotel.Name = "colHotel";
            this.colHotel.OptionsColumn.AllowEdit = false;
            this.colHotel.Visible = true;
            this.colHotel.VisibleIndex = 4;
            this.colHotel.Width = 200;
            // 
            // colType
            // 
            this.colType.Caption = "Tip";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 5;
            // 
            // colErrorDescription
            // 
            this.colErrorDescription.Caption = "Açıklama";
            this.colErrorDescription.FieldName = "ErrorDescription";
            this.colErrorDescription.Name = "colErrorDescription";
            this.colErrorDescription.Visible = true;
            this.colErrorDescription.VisibleIndex = 6;
            this.colErrorDescription.Width = 250;
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit1.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit1.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit1.EditFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            // 
            // repositoryItemCalcEdit2
            // 
            this.repositoryItemCalcEdit2.AutoHeight = false;
            this.repositoryItemCalcEdit2.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit2.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit2.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit2.EditFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit2.Name = "repositoryItemCalcEdit2";
            // 
            // repositoryItemCalcEdit3
            // 
            this.repositoryItemCalcEdit3.AutoHeight = false;
            this.repositoryItemCalcEdit3.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit3.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit3.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit3.EditFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit3.Name = "repositoryItemCalcEdit3";
            // 
            // repositoryItemCalcEdit4
            // 
            this.repositoryItemCalcEdit4.AutoHeight = false;
            this.repositoryItemCalcEdit4.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit4.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit4.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit4.EditFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit4.Name = "repositoryItemCalcEdit4";
            // 
            // repositoryItemCalcEdit5
            // 
            this.repositoryItemCalcEdit5.AutoHeight = false;
            this.repositoryItemCalcEdit5.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit5.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit5.Name = "repositoryItemCalcEdit5";
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Delete)});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Remark", "Remark", 46, FormatType.None, "", true, HorzAlignment.Near)});
            this.repositoryItemLookUpEdit4.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.ValueMember = "Adults";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.grdOldSale);
            this.xtraTabPage1.Margin = new Padding(3, 4, 3, 4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(1010, 351);
            this.xtraTabPage1.Text = "Aktarılanlar";
            // 
            // grdOldSale
            // 
            this.grdOldSale.DataSource = this.ImportedSalesSource;
            this.grdOldSale.Dock = DockStyle.Fill;
            this.grdOldSale.EmbeddedNavigator.Margin = new Padding(3, 4, 3, 4);
            this.grdOldSale.Location = new Point(0, 0);
            this.grdOldSale.MainView = this.gridView1;
            this.grdOldSale.Margin = new Padding(3, 4, 3, 4);
            this.grdOldSale.Name = "grdOldSale";
            this.grdOldSale.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCalcEdit6,
            this.repositoryItemCalcEdit7,
            this.repositoryItemCalcEdit8,
            this.repositoryItemCalcEdit9,
            this.repositoryItemCalcEdit10,
            this.repositoryItemCheckEdit2,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemPopupContainerEdit2});
            this.grdOldSale.Size = new Size(1010, 351);
            this.grdOldSale.TabIndex = 2;
            this.grdOldSale.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // ImportedSalesSource
            // 
            this.ImportedSalesSource.DataSource = typeof(SaleInfo);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn9});
            this.gridView1.GridControl = this.grdOldSale;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "RecId";
            this.gridColumn1.FieldName = "Id";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Başlangıç";
            this.gridColumn3.FieldName = "BeginDate";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Bitiş";
            this.gridColumn4.FieldName = "EndDate";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Bildirim";
            this.gridColumn5.FieldName = "CreationDate";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Otel";
            this.gridColumn6.FieldName = "Hotel.Name";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 150;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Tip";
            this.gridColumn9.FieldName = "Type";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 4;
            // 
            // repositoryItemCalcEdit6
            // 
            this.repositoryItemCalcEdit6.AutoHeight = false;
            this.repositoryItemCalcEdit6.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit6.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit6.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit6.EditFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit6.Name = "repositoryItemCalcEdit6";
            // 
            // repositoryItemCalcEdit7
            // 
            this.repositoryItemCalcEdit7.AutoHeight = false;
            this.repositoryItemCalcEdit7.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit7.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit7.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit7.EditFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit7.Name = "repositoryItemCalcEdit7";
            // 
            // repositoryItemCalcEdit8
            // 
            this.repositoryItemCalcEdit8.AutoHeight = false;
            this.repositoryItemCalcEdit8.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit8.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit8.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit8.EditFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit8.Name = "repositoryItemCalcEdit8";
            // 
            // repositoryItemCalcEdit9
            // 
            this.repositoryItemCalcEdit9.AutoHeight = false;
            this.repositoryItemCalcEdit9.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit9.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit9.EditFormat.FormatString = "n2";
            this.repositoryItemCalcEdit9.EditFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit9.Name = "repositoryItemCalcEdit9";
            // 
            // repositoryItemCalcEdit10
            // 
            this.repositoryItemCalcEdit10.AutoHeight = false;
            this.repositoryItemCalcEdit10.DisplayFormat.FormatString = "n2";
            this.repositoryItemCalcEdit10.DisplayFormat.FormatType = FormatType.Numeric;
            this.repositoryItemCalcEdit10.Name = "repositoryItemCalcEdit10";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.NullStyle = StyleIndeterminate.Unchecked;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Delete)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Remark", "Remark", 46, FormatType.None, "", true, HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "Adults";
            // 
            // repositoryItemPopupContainerEdit2
            // 
            this.repositoryItemPopupContainerEdit2.AutoHeight = false;
            this.repositoryItemPopupContainerEdit2.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit2.Name = "repositoryItemPopupContainerEdit2";
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(Hotel);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.comboBoxEdit1);
            this.panelControl2.Controls.Add(this.simpleButton1);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.EESbegEnddateEdit3);
            this.panelControl2.Controls.Add(this.EBSbegdateEdit4);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.searchLookUpEdit1);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.BBEdateEdit1);
            this.panelControl2.Controls.Add(this.BBdateEdit2);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Location = new Point(0, 0);
            this.panelControl2.Margin = new Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(1016, 108);
            this.panelControl2.TabIndex = 316;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(316, 59);
            this.labelControl6.Margin = new Padding(3, 4, 3, 4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(23, 16);
            this.labelControl6.TabIndex = 73;
            this.labelControl6.Text = "Tip:";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new Point(344, 59);
            this.comboBoxEdit1.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxEdit1.MenuManager = this.barManager1;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Stop",
            "Free",
            "Hepsi"});
            this.comboBoxEdit1.Size = new Size(91, 22);
            this.comboBoxEdit1.TabIndex = 72;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = Resources.action_refresh_blue;
            this.simpleButton1.ImageLocation = ImageLocation.TopCenter;
            this.simpleButton1.Location = new Point(465, 31);
            this.simpleButton1.Margin = new Padding(3, 4, 3, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(78, 48);
            this.simpleButton1.TabIndex = 71;
            this.simpleButton1.Text = "Yenile";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Underline);
            this.labelControl4.Location = new Point(215, 15);
            this.labelControl4.Margin = new Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(23, 17);
            this.labelControl4.TabIndex = 70;
            this.labelControl4.Text = "Bitiş";
            // 
            // EESbegEnddateEdit3
            // 
            this.EESbegEnddateEdit3.EditValue = null;
            this.EESbegEnddateEdit3.Location = new Point(178, 59);
            this.EESbegEnddateEdit3.Margin = new Padding(3, 4, 3, 4);
            this.EESbegEnddateEdit3.MenuManager = this.barManager1;
            this.EESbegEnddateEdit3.Name = "EESbegEnddateEdit3";
            this.EESbegEnddateEdit3.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.EESbegEnddateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.EESbegEnddateEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.EESbegEnddateEdit3.Size = new Size(98, 22);
            this.EESbegEnddateEdit3.TabIndex = 60;
            // 
            // EBSbegdateEdit4
            // 
            this.EBSbegdateEdit4.EditValue = null;
            this.EBSbegdateEdit4.Location = new Point(178, 33);
            this.EBSbegdateEdit4.Margin = new Padding(3, 4, 3, 4);
            this.EBSbegdateEdit4.MenuManager = this.barManager1;
            this.EBSbegdateEdit4.Name = "EBSbegdateEdit4";
            this.EBSbegdateEdit4.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.EBSbegdateEdit4.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.EBSbegdateEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.EBSbegdateEdit4.Size = new Size(98, 22);
            this.EBSbegdateEdit4.TabIndex = 59;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(309, 36);
            this.labelControl5.Margin = new Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(28, 16);
            this.labelControl5.TabIndex = 69;
            this.labelControl5.Text = "Otel:";
            // 
            // searchLookUpEdit1
            // 
            this.searchLookUpEdit1.Location = new Point(344, 32);
            this.searchLookUpEdit1.Margin = new Padding(3, 4, 3, 4);
            this.searchLookUpEdit1.MenuManager = this.barManager1;
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            this.searchLookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.searchLookUpEdit1.Properties.DataSource = this.HotelSource;
            this.searchLookUpEdit1.Properties.DisplayMember = "HotelName";
            this.searchLookUpEdit1.Properties.NullText = "";
            this.searchLookUpEdit1.Properties.ValueMember = "HotelInformationId";
            this.searchLookUpEdit1.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit1.Size = new Size(91, 22);
            this.searchLookUpEdit1.TabIndex = 63;
            // 
            // HotelSource
            // 
            this.HotelSource.DataSource = typeof(Hotel);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new GridColumn[] {
            this.colHotelCode2,
            this.colHotelName2});
            this.searchLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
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
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Underline);
            this.labelControl3.Location = new Point(99, 14);
            this.labelControl3.Margin = new Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(55, 17);
            this.labelControl3.TabIndex = 68;
            this.labelControl3.Text = "Başlangıç";
            // 
            // BBEdateEdit1
            // 
            this.BBEdateEdit1.EditValue = null;
            this.BBEdateEdit1.Location = new Point(78, 60);
            this.BBEdateEdit1.Margin = new Padding(3, 4, 3, 4);
            this.BBEdateEdit1.MenuManager = this.barManager1;
            this.BBEdateEdit1.Name = "BBEdateEdit1";
            this.BBEdateEdit1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.BBEdateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.BBEdateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.BBEdateEdit1.Size = new Size(98, 22);
            this.BBEdateEdit1.TabIndex = 58;
            // 
            // BBdateEdit2
            // 
            this.BBdateEdit2.EditValue = null;
            this.BBdateEdit2.Location = new Point(78, 33);
            this.BBdateEdit2.Margin = new Padding(3, 4, 3, 4);
            this.BBdateEdit2.MenuManager = this.barManager1;
            this.BBdateEdit2.Name = "BBdateEdit2";
            this.BBdateEdit2.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.BBdateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.BBdateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.BBdateEdit2.Size = new Size(98, 22);
            this.BBdateEdit2.TabIndex = 57;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(42, 63);
            this.labelControl2.Margin = new Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(28, 16);
            this.labelControl2.TabIndex = 66;
            this.labelControl2.Text = "Bitiş:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(13, 36);
            this.labelControl1.Margin = new Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(58, 16);
            this.labelControl1.TabIndex = 65;
            this.labelControl1.Text = "Başlangıç:";
            // 
            // StopSaleIntegration
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 523);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StopSaleIntegration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "StopSaleIntegration";
            this.Load += new EventHandler(this.StopSaleIntegration_Load);
            this.KeyDown += new KeyEventHandler(this.StopSaleIntegration_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdNewSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOldSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportedSalesSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EESbegEnddateEdit3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EESbegEnddateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EBSbegdateEdit4.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EBSbegdateEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BBEdateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BBEdateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BBdateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BBdateEdit2.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The handlers above read gridView8, barEditItem1, repositoryItemProgressBar1, the date
        /// editors, searchLookUpEdit1, comboBoxEdit1 and the binding sources.
        /// </summary>
        private BarManager barManager1;
        private Bar bar3;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarEditItem barEditItem1;
        private RepositoryItemProgressBar repositoryItemProgressBar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem6;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Bound to grdNewSale; refresh sets its DataSource to Sales.
        /// </summary>
        private BindingSource saleInfoBindingSource;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage3;
        private GridControl grdNewSale;
        private GridView gridView8;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn colBeginDate;
        private GridColumn colEndDate;
        private GridColumn colCreationDate;
        private GridColumn colHotel;
        private GridColumn colType;
        private RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private XtraTabPage xtraTabPage1;
        private GridControl grdOldSale;
        /// <summary>
        /// Bound to grdOldSale; refresh sets its DataSource to ImportedSales.
        /// </summary>
        private BindingSource ImportedSalesSource;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn9;
        private RepositoryItemCalcEdit repositoryItemCalcEdit6;
        private RepositoryItemCalcEdit repositoryItemCalcEdit7;
        private RepositoryItemCalcEdit repositoryItemCalcEdit8;
        private RepositoryItemCalcEdit repositoryItemCalcEdit9;
        private RepositoryItemCalcEdit repositoryItemCalcEdit10;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private BindingSource hotelBindingSource;
        private GridColumn colErrorDescription;
        private PanelControl panelControl2;
        private LabelControl labelControl4;
        private DateEdit EESbegEnddateEdit3;
        private DateEdit EBSbegdateEdit4;
        private LabelControl labelControl5;
        /// <summary>
        /// Its value is the chosen hotel's HotelInformationId, which refresh reads as
        /// filter.HotelId.
        /// </summary>
        private SearchLookUpEdit searchLookUpEdit1;
        private GridView searchLookUpEdit1View;
        private GridColumn colHotelCode2;
        private GridColumn colHotelName2;
        private LabelControl labelControl3;
        private DateEdit BBEdateEdit1;
        private DateEdit BBdateEdit2;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private SimpleButton simpleButton1;
        private LabelControl labelControl6;
        /// <summary>
        /// Holds the items Stop, Free and Hepsi; refresh compares its Text exactly.
        /// </summary>
        private ComboBoxEdit comboBoxEdit1;
        private BindingSource HotelSource;
    }
}
