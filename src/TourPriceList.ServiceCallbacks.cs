/*
 * Loads and saves a tour's prices, charges, shops, quotations and packets for the tour price form,
 * and keeps its grids in step with the server. The constructor binds lookup editors to lists
 * shared through BelteTixMain. datayenile reloads the tour list and the detail lists of the
 * focused tour. Each oClient_ handler takes a server result, then rebinds or patches the matching
 * local list and refreshes its grid. The update handlers read the islem field to tell a new row
 * from a cancel, and PassiveControl hides rows marked passive unless the grid's checkbox is
 * ticked. Every oClient_ handler closes the shared wait form if it is still visible, and closing
 * the form saves grid layouts and checkbox states.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TourPriceList : DevExpress.XtraEditors.XtraForm
    {
        private CodeCaptioner oTool = new CodeCaptioner();

        /// <summary>
        /// Quotations for the focused tour. The quotation callback replaces the whole list, and
        /// after a new quotation is saved its server RecId is written into the last item.
        /// </summary>
        private List<BelteTix.Data.TourQuotation> TourQuotationList = new List<BelteTix.Data.TourQuotation>();

        /// <summary>
        /// Filled from the server by datayenile on every reload, whether or not a tour row is
        /// focused.
        /// </summary>
        private List<BelteTix.Data.TourPriceExtra> TourPriceExtras = new List<BelteTix.Data.TourPriceExtra>();
        private string formName = "Tours";

        private System.ComponentModel.IContainer components = null;

        public TourPriceList()
        {
            this.InitializeComponent();
            this.tourTypeBindingSource.DataSource = BelteTixMain.tourTypeList;
            this.serviceBindingSource.DataSource = "";
            this.serviceBindingSource1.DataSource = BelteTixMain.ServiceList;
            this.supplierBindingSource.DataSource = BelteTixMain.supplierList;
            this.subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            // Shops whose Passive flag is null are set to false before binding, so the shop lookup
            // sees a definite value for every shop. This changes the shared
            // BelteTixMain.ShopList itself, not a copy, so every other screen bound to that
            // list sees the change too.
            BelteTixMain
                .ShopList.Where(p => !p.Passive.HasValue)
                .ToList()
                .ForEach(f => f.Passive = false);
            this.shopBindingSource.DataSource = BelteTixMain.ShopList;
            this.opTypeBindingSource.DataSource = BelteTixMain.OperasyonTipi;
            this.regionBindingSource.DataSource = BelteTixMain.regionList;
            this.bs_TourExtra.DataSource = BelteTixMain.TourExtraList;
            // Hotels whose IsProduct is null or 0 go to the hotel lookup, and those with IsProduct
            // 1 go to the product lookup, so a hotel with any other value appears in neither. Both
            // are new lists made by ToList, so rows added through these sources do not reach
            // BelteTixMain.hotelList.
            this.hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(r => r.IsProduct.GetValueOrDefault() == 0).ToList();
            this.ProductSource.DataSource = BelteTixMain.hotelList.Where(r => r.IsProduct == 1).ToList();
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.priceTypeBindingSource.DataSource = BelteTixMain.PriceTypeList;
            this.serviceBindingSource3.DataSource = BelteTixMain.ServiceList;
            // Each form group list is fetched from the server synchronously by group name while
            // the form is being built, so opening the form waits for these calls.
            this.formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Rehber");
            this.formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            this.formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Transfer Bölge");
            List<FormGroup> OperatorFormList = BelteTixMain.rClient.GetFormGroupList("Operatör");
            // Keeps only the operator form groups that some operator points at. Operators with
            // FormGroupId 3, 0 and 7 give the ids 3 and 7, because 0 fails FormGroupId > 0, so
            // only groups with RecId 3 or 7 are bound.
            this.OperatorFormbindingSource.DataSource = OperatorFormList.Where(c => BelteTixMain.operatorList.Where(f => f.FormGroupId > 0).Select(o => o.FormGroupId).ToList().Contains(c.RecId)).ToList();
            this.BoardbindingSource.DataSource = BelteTixMain.BoardList;
        }

        /// <summary>
        /// Handles the server reply to a quotation save or cancel. On error it shows the message.
        /// On success with islem Yeni it stamps the returned RecId onto the last quotation. With
        /// islem Iptal it drops the row with that RecId from the list and refreshes the grid.
        /// </summary>
        private void oClient_UpdateTourQuotationCompleted(returnMessage e)
        {
            if (e.ErrorType != 0)
            {
                // The raw SQL Server text for a delete blocked by a foreign key is swapped for a
                // fixed message, and any other error text is shown as it was sent.
                if (e.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                {
                    e.Message = "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez";
                }

                // The wait form is closed before the modal message box, so it does not stay on
                // screen while the box waits for the user.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                // Both the message and the caption pass through kelimeKontrol with the form name
                // before they are shown.
                MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.Message), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.islem != islemTipi.Iptal)
                {
                    if (this.EditedTourQuotation != null)
                    {
                        if (this.islem == islemTipi.Yeni)
                        {
                            if (this.TourQuotationList.Count > 0)
                            {
                                // The code takes the last item to be the row just saved. Without
                                // this its RecId stays unset, and a later cancel could not find it
                                // with FindIndex by RecId.
                                this.TourQuotationList[this.TourQuotationList.Count - 1].RecId = e.RecId;
                            }
                        }
                    }
                }
                else
                {
                    BelteTix.Data.TourQuotation Quotation = BelteTixMain.rClient.GetTourQuotation(e.RecId);

                    // FindIndex returns -1 when no row has that RecId, for example when the row
                    // was already removed, and the check then skips the removal.
                    int n3 = this.TourQuotationList.FindIndex(p => p.RecId == e.RecId);
                    if (n3 >= 0)
                    {
                        this.TourQuotationList.RemoveAt(n3);
                    }
                    this.gridControl3.RefreshDataSource();
                }
            }

            if (this.islem == islemTipi.Yeni)
            {
                // Focuses the column whose VisibleIndex is 0, the leftmost shown column, so the
                // cursor starts at the first cell. Hidden columns have VisibleIndex -1 and are
                // never chosen.
                foreach (GridColumn gridColumn in this.gridView6.Columns)
                {
                    int visibleIndex = gridColumn.VisibleIndex;
                    string fieldName = gridColumn.FieldName.ToString();
                    if (visibleIndex == 0)
                    {
                        ColumnView gridView = this.gridView6;
                        gridView.FocusedColumn = gridView.Columns[fieldName];
                    }
                }
            }

            // Runs on both paths. The visibility check means a wait form that the error branch
            // already closed is not closed again.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Replaces the quotation list with the server's list rather than merging the two, then
        /// moves focus to the grid's new-item row so a quotation can be entered at once.
        /// </summary>
        private void oClient_GetTourQuotationlistByTourCompleted(List<BelteTix.Data.TourQuotation> e)
        {
            this.TourQuotationList = e;
            this.tourQuotationBindingSource.DataSource = this.TourQuotationList;
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            this.gridView6.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
        }

        /// <summary>
        /// Stores the loaded tour in oTour, which PassiveControl checks before filtering gridView4,
        /// and binds only the packets whose State is not Deleted.
        /// </summary>
        private void oClient_GetTourCompleted(BelteTix.Data.Tour e)
        {
            this.oTour = e;
            if (this.oTour != null)
            {
                // ToList makes a new list, so rows added through this binding go to that list and
                // not to oTour.TourPackets.
                this.tourPacketBindingSource.DataSource = this.oTour.TourPackets.Where(p => p.State != State.Deleted).ToList();
                this.gridControlPrice.RefreshDataSource();
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            else
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the quotation list: replace the list, rebind it, then focus
        /// the shop grid's new-item row.
        /// </summary>
        private void oClient_GetTourShoplistByTourCompleted(List<BelteTix.Data.TourShop> e)
        {
            this.TourShoplist = e;
            this.tourShopBindingSource.DataSource = this.TourShoplist;
            this.gridView3.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Handles a shop save or cancel reply the same way the quotation handler does, working on
        /// TourShoplist and gridControl2. It does not call PassiveControl afterwards.
        /// </summary>
        private void oClient_UpdateTourShopCompleted(returnMessage e)
        {
            if (e.ErrorType != 0)
            {
                if (e.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                {
                    e.Message = "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez";
                }

                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.Message), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.islem != islemTipi.Iptal)
                {
                    if (this.EditedTourShop != null)
                    {
                        if (this.islem == islemTipi.Yeni)
                        {
                            if (this.TourShoplist.Count > 0)
                            {
                                // As with quotations, the last shop in the list gets the RecId the
                                // server returned.
                                this.TourShoplist[this.TourShoplist.Count - 1].RecId = e.RecId;
                            }
                        }
                    }
                }
                else
                {
                    BelteTix.Data.TourShop shop = BelteTixMain.rClient.GetTourShop(e.RecId);
                    int n3 = this.TourShoplist.FindIndex(p => p.RecId == e.RecId);
                    if (n3 >= 0)
                    {
                        this.TourShoplist.RemoveAt(n3);
                    }
                    this.gridControl2.RefreshDataSource();
                }
            }

            if (this.islem == islemTipi.Yeni)
            {
                foreach (GridColumn gridColumn in this.gridView3.Columns)
                {
                    int visibleIndex = gridColumn.VisibleIndex;
                    string fieldName = gridColumn.FieldName.ToString();
                    if (visibleIndex == 0)
                    {
                        ColumnView gridView = this.gridView3;
                        gridView.FocusedColumn = gridView.Columns[fieldName];
                    }
                }
            }

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// On success it reloads everything through datayenile, which reopens the wait form and
        /// starts the async tour list load. The splash check at the end then closes that wait form,
        /// whether or not the async load has returned yet.
        /// </summary>
        private void oClient_UpdateTourCompleted(returnMessage e)
        {
            if (e.ErrorType != 0)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                if (e.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                {
                    e.Message = "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez";
                }

                MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.Message), BelteTixMain.kelimeKontrol(base.Name, "Kayıt Silinemedi..."), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                datayenile();

                // After the reload, focuses the leftmost visible column of gridView4.
                foreach (GridColumn gridColumn in this.gridView4.Columns)
                {
                    int visibleIndex = gridColumn.VisibleIndex;
                    string fieldName = gridColumn.FieldName.ToString();
                    if (visibleIndex == 0)
                    {
                        ColumnView gridView = this.gridView4;
                        gridView.FocusedColumn = gridView.Columns[fieldName];
                    }
                }
            }
            // Reapplies the passive filters on both the success path and the error path.
            PassiveControl();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// PassiveControl runs after tourPricelist is set, because it filters the price grid only
        /// when that list is not null.
        /// </summary>
        private void oClient_GetTourPricelistByTourCompleted(List<BelteTix.Data.TourPrice> e)
        {
            this.tourPricelist = e;
            this.tourPriceBindingSource.DataSource = this.tourPricelist;
            this.gridControlPrice.RefreshDataSource();
            PassiveControl();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Rebinds the tour grid to the new list and reapplies the passive filters. PassiveControl
        /// always covers the tour grid, whatever else is loaded.
        /// </summary>
        private void oClient_GetTourlistCompleted(List<BelteTix.Data.Tour> e)
        {
            // The tour list is stored on BelteTixMain, so the refreshed list replaces the one
            // every other screen shares.
            BelteTixMain.tourList = e;
            this.tourBindingSource.DataSource = BelteTixMain.tourList;
            PassiveControl();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Binds the charge list and focuses the charge grid's new-item row. datayenile calls this
        /// directly with a list fetched synchronously, not as an async callback.
        /// </summary>
        private void oClient_GetTourChargeListByTourCompleted(List<BelteTix.Data.TourCharge> e)
        {
            this.TourChargelist = e;
            this.tourChargeBindingSource.DataSource = this.TourChargelist;

            this.gridView2.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;

            PassiveControl();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Handles a charge save or cancel reply with the same steps as the quotation handler, on
        /// TourChargelist and tourChargeGridControl. It closes the splash before any message and
        /// runs PassiveControl at the end.
        /// </summary>
        private void oClient_UpdateTourChargeCompleted(returnMessage e)
        {
            if (e.ErrorType != 0)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                if (e.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                {
                    e.Message = "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez";
                }

                MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.Message), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.islem != islemTipi.Iptal)
                {
                    if (this.EditedTourCharge != null)
                    {
                        if (this.islem == islemTipi.Yeni)
                        {
                            if (this.TourChargelist.Count > 0)
                            {
                                // The last charge in the list gets the server RecId, on the same
                                // assumption as for quotations.
                                this.TourChargelist[this.TourChargelist.Count - 1].RecId = e.RecId;
                            }
                        }
                    }
                }
                else
                {
                    BelteTix.Data.TourCharge sa = BelteTixMain.rClient.GetTourCharge(e.RecId);
                    int n3 = this.TourChargelist.FindIndex(p => p.RecId == e.RecId);
                    if (n3 >= 0)
                    {
                        this.TourChargelist.RemoveAt(n3);
                    }
                    this.tourChargeGridControl.RefreshDataSource();
                }
            }

            if (this.islem == islemTipi.Yeni)
            {
                foreach (GridColumn gridColumn in this.gridView2.Columns)
                {
                    int visibleIndex = gridColumn.VisibleIndex;
                    string fieldName = gridColumn.FieldName.ToString();
                    if (visibleIndex == 0)
                    {
                        GridView gridView = this.gridView2;
                        gridView.FocusedColumn = gridView.Columns[fieldName];
                    }
                }
            }

            PassiveControl();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Handles a price save or cancel reply. Unlike the other update handlers, its success
        /// branch closes the wait form itself before the column focus step, so the check at the end
        /// finds the form already closed.
        /// </summary>
        private void oClient_UpdateTourPriceCompleted(returnMessage e)
        {
            if (e.ErrorType != 0)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                if (e.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                {
                    e.Message = "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez";
                }

                MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.Message), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (this.islem != islemTipi.Iptal)
                {
                    if (this.EditedPrice != null)
                    {
                        if (this.islem == islemTipi.Yeni)
                        {
                            if (this.tourPricelist.Count > 0)
                            {
                                this.tourPricelist[this.tourPricelist.Count - 1].RecId = e.RecId;
                            }
                        }
                    }
                }
                else
                {
                    BelteTix.Data.TourPrice tp = BelteTixMain.rClient.GetTourPrice(e.RecId);
                    int n3 = this.tourPricelist.FindIndex(p => p.RecId == e.RecId);
                    if (n3 >= 0)
                    {
                        this.tourPricelist.RemoveAt(n3);
                    }
                    this.gridControlPrice.RefreshDataSource();
                }

                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }

            if (this.islem == islemTipi.Yeni)
            {
                // bandedGridView1 holds banded columns. The casts to GridColumn read VisibleIndex
                // and FieldName and set the focused column the same way as for the plain grids.
                foreach (BandedGridColumn bandedGridColumn in this.bandedGridView1.Columns)
                {
                    int visibleIndex = (bandedGridColumn as GridColumn).VisibleIndex;
                    string fieldName = (bandedGridColumn as GridColumn).FieldName.ToString();
                    if (visibleIndex == 0)
                    {
                        BandedGridView bandedGridView = this.bandedGridView1;
                        bandedGridView.FocusedColumn = ((GridColumn)bandedGridView.Columns[fieldName]);
                    }
                }
            }

            PassiveControl();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Saves each grid layout and the layout control under the form name. It then stores every
        /// passive checkbox as a True or False string, keyed by the form name plus the control
        /// name. Convert.ToBoolean turns a null EditValue into False.
        /// </summary>
        private void UserList_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(this.Name, gridControlPrice);

            BelteTixMain.saveGrid(this.Name, tourChargeGridControl);

            BelteTixMain.saveGrid(this.Name, gridControl2);

            BelteTixMain.saveGrid(this.Name, gridControl5);

            BelteTixMain.savelayout(this.Name, layoutControl1);

            BelteTixMain.saveGrid(this.Name, gridControl3);

            ExportExcelTool.SetRegedit(this.Name + PassivebarEditItem1.Name, Convert.ToBoolean(PassivebarEditItem1.EditValue).ToString());
            ExportExcelTool.SetRegedit(this.Name + PassivecheckEdit1.Name, Convert.ToBoolean(PassivecheckEdit1.EditValue).ToString());
            ExportExcelTool.SetRegedit(this.Name + PassivecheckEdit2.Name, Convert.ToBoolean(PassivecheckEdit2.EditValue).ToString());
            ExportExcelTool.SetRegedit(this.Name + PassivecheckEdit3.Name, Convert.ToBoolean(PassivecheckEdit3.EditValue).ToString());
            ExportExcelTool.SetRegedit(this.Name + PassivecheckEdit4.Name, Convert.ToBoolean(PassivecheckEdit4.EditValue).ToString());
        }

        /// <summary>
        /// Shows the wait form, then starts the async tour list load. When the tour grid has rows,
        /// it loads the prices, charges, shops and the tour for the focused tour. The price list
        /// comes back through a callback. The charge and shop calls are synchronous and their
        /// results are passed straight to their own completion handlers, which fill those grids.
        /// The wait form is closed by whichever callback finishes.
        /// </summary>
        public void datayenile()
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            BelteTixMain.rClient.GetTourlistAsync(this.oClient_GetTourlistCompleted);
            if (this.gridView5.RowCount > 0)
            {
                // The tour id comes from the focused row as the grid stands at this moment.
                // Convert.ToInt32 returns 0 for a null cell, and in that case the detail lists are
                // requested for tour 0.
                int TId = Convert.ToInt32(this.gridView5.GetRowCellValue(this.gridView5.FocusedRowHandle, colRecId));
                // Only the price list is loaded asynchronously. The charge list, shop list, tour
                // and price extras are all fetched synchronously on this thread.
                BelteTixMain.rClient.GetTourPricelistByTourAsync(TId, this.oClient_GetTourPricelistByTourCompleted);
                this.oClient_GetTourChargeListByTourCompleted(BelteTixMain.rClient.GetTourChargelistByTour(TId));
                this.oClient_GetTourShoplistByTourCompleted(BelteTixMain.rClient.GetTourShoplistByTour(TId));
                this.oTour = BelteTixMain.rClient.GetTour(TId);

                this.bandedGridView1.RefreshData();
                this.gridControlPrice.RefreshDataSource();
                if (this.oTour != null)
                {
                    // The tour is fetched directly here, so oClient_GetTourCompleted is not
                    // involved, and packets marked Deleted are left out again.
                    this.tourPacketBindingSource.DataSource = this.oTour.TourPackets.Where(p => p.State != State.Deleted).ToList();
                }
            }

            this.TourPriceExtras = BelteTixMain.rClient.GetTourPriceExtraList();
        }

        /// <summary>
        /// Escape closes the form only when neither the price grid nor the charge grid has column
        /// errors. Otherwise the key does nothing and the form stays open.
        /// </summary>
        private void UserList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.bandedGridView1.HasColumnErrors || this.gridView2.HasColumnErrors)
                {
                }
                else
                {
                    base.Close();
                }
            }
        }

        private void gridView1_Layout(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows or hides passive rows in each grid. A ticked checkbox removes the Passive column
        /// filter, and an unticked one adds a filter that keeps rows whose Passive is null or
        /// false. The tour grid is always handled. The price, charge and shop grids are handled
        /// only once their lists are loaded, and gridView4 only once oTour is set. Checkbox pairs:
        /// PassivebarEditItem1 with gridView5, PassivecheckEdit1 with bandedGridView1,
        /// PassivecheckEdit2 with gridView2, PassivecheckEdit3 with gridView3, PassivecheckEdit4
        /// with gridView4.
        /// </summary>
        public void PassiveControl()
        {
            // A null EditValue counts as unticked, so passive rows stay hidden until the box is
            // ticked.
            if (Convert.ToBoolean(PassivebarEditItem1.EditValue ?? false))
            {
                gridView5.ActiveFilter.Remove(colPassive2);
            }
            else
            {
                ColumnFilterInfo fi = new ColumnFilterInfo(ColumnFilterType.Custom, "[Passive] is null Or [Passive] =false ");
                gridView5.ActiveFilter.Add(gridView5.Columns["Passive"], fi);
            }

            if (tourPricelist != null)
            {
                if (Convert.ToBoolean(PassivecheckEdit1.EditValue ?? false))
                {
                    bandedGridView1.ActiveFilter.Remove(colPassive1);
                }
                else
                {
                    ColumnFilterInfo fi = new ColumnFilterInfo(ColumnFilterType.Custom, "[Passive] is null Or [Passive] =false ");
                    bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["Passive"], fi);
                }
            }

            if (TourChargelist != null)
            {
                if (Convert.ToBoolean(PassivecheckEdit2.EditValue ?? false))
                {
                    gridView2.ActiveFilter.Remove(colPassive3);
                }
                else
                {
                    ColumnFilterInfo fi = new ColumnFilterInfo(ColumnFilterType.Custom, "[Passive] is null Or [Passive] =false ");
                    gridView2.ActiveFilter.Add(gridView2.Columns["Passive"], fi);
                }
            }

            if (TourShoplist != null)
            {
                if (Convert.ToBoolean(PassivecheckEdit3.EditValue ?? false))
                {
                    gridView3.ActiveFilter.Remove(colPassive4);
                }
                else
                {
                    ColumnFilterInfo fi = new ColumnFilterInfo(ColumnFilterType.Custom, "[Passive] is null Or [Passive] =false ");
                    gridView3.ActiveFilter.Add(gridView3.Columns["Passive"], fi);
                }
            }
            // The two checks on PassivecheckEdit4 are separate if statements, but they test exact
            // opposites, so only one of them runs per call.
            if (oTour != null)
            {
                if (Convert.ToBoolean(PassivecheckEdit4.EditValue ?? false))
                {
                    gridView4.ActiveFilter.Remove(colPassive);
                }

                if (!Convert.ToBoolean(PassivecheckEdit4.EditValue ?? false))
                {
                    ColumnFilterInfo fi = new ColumnFilterInfo(ColumnFilterType.Custom, "[Passive] is null Or [Passive] =0 ");
                    gridView4.ActiveFilter.Add(gridView4.Columns["Passive"], fi);
                }
            }
        }
    }
}
