/*
 * Windows Forms screen that queries shopping product rows and shop commission rows, using filters
 * for tour, shop, region, sub region, guide, hotel, operator, their groups and two date ranges.
 * The constructor points the lookup binding sources at lists held statically on BelteTixMain and
 * fetches two form group lists through BelteTixMain.rClient. Clicking simpleButton1 runs
 * RefreshShop. It reads the filter editors into plain values and runs the rClient query that
 * matches the selected tab page. It can narrow the result in memory by chief guide before binding
 * it. A BelteTixMain.Splash wait form covers each query and is closed whether the query succeeds
 * or fails, and failures are shown in a message box.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix;
using BelteTix.Data;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ShopService : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Most of these binding sources get their data once in the constructor.
        /// shoppingProductBindingSource and shopComBindingSource are instead reassigned on every
        /// RefreshShop, so they always hold the latest query result for their tab.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource shopBindingSource;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private System.Windows.Forms.BindingSource shopCustomerBindingSource;
        private System.Windows.Forms.BindingSource opTypeBindingSource;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource countryBindingSource;
        private System.Windows.Forms.BindingSource productBindingSource;
        private System.Windows.Forms.BindingSource customerBindingSource;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorsearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraEditors.SearchLookUpEdit HotelsearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.SearchLookUpEdit GuidesearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit ShoplookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colShopCode;
        private DevExpress.XtraGrid.Columns.GridColumn colShopName;
        private DevExpress.XtraEditors.SearchLookUpEdit tourlookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName;
        private DevExpress.XtraEditors.SearchLookUpEdit RegionlookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.LookUpEdit TurGrouplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit ShopGrouplookUpEdit4;
        private DevExpress.XtraEditors.LookUpEdit RegionGrouplookUpEdit4;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// SelectedTabPageIndex on this control decides which query RefreshShop runs: page 0 for
        /// shopping products, page 1 for commissions.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        /// <summary>
        /// Receives ShoppingProductList each time tab page 0 is refreshed without error.
        /// </summary>
        private System.Windows.Forms.BindingSource shoppingProductBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colChiefGuide;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerShoopingId;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelGuide;
        private DevExpress.XtraGrid.Columns.GridColumn colProductId;
        private DevExpress.XtraGrid.Columns.GridColumn colShopId;
        private DevExpress.XtraGrid.Columns.GridColumn colTdGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colTicketCustomerId;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTourGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colTourId;
        private DevExpress.XtraGrid.Columns.GridColumn colShopDate;
        private DevExpress.XtraGrid.Columns.GridColumn colShopTime;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RehberrepositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colCommission;
        /// <summary>
        /// Receives ShopComList each time tab page 1 is refreshed without error.
        /// </summary>
        private System.Windows.Forms.BindingSource shopComBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount1;
        private DevExpress.XtraGrid.Columns.GridColumn colCurencyCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraGrid.Columns.GridColumn colShopCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colShopDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colShopName1;
        private DevExpress.XtraGrid.Columns.GridColumn colShopTime1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.LookUpEdit typelookUpEdit1;
        private System.Windows.Forms.BindingSource shopDefaultsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName1;
        private DevExpress.XtraGrid.Columns.GridColumn colPassNo;
        private DevExpress.XtraGrid.Columns.GridColumn colPassSerialNo;
        private DevExpress.XtraGrid.Columns.GridColumn colProductAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn colCommissionRate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.LookUpEdit RehberGrouplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit OtelGrouplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit OperatorGrouplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private System.Windows.Forms.BindingSource formGroupBindingSource5;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCollectDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colCollectDate1;
        private System.Windows.Forms.BindingSource sellTypeBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraGrid.Columns.GridColumn colSellType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit sellTypeItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn colSellType1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colBonusRate;
        private DevExpress.XtraGrid.Columns.GridColumn colBonusAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colBonusAmount1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        /// <summary>
        /// Filled once in the constructor from a live rClient call, not from a BelteTixMain list,
        /// so its content is fixed for the life of the form.
        /// </summary>
        private System.Windows.Forms.BindingSource formGroupBindingSource6;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.SearchLookUpEdit SefsearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraGrid.Columns.GridColumn colChiefGuide1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraGrid.Columns.GridColumn colSubRegionName;
        /// <summary>
        /// Filled in the constructor the same way as formGroupBindingSource6, but with a different
        /// string argument to GetFormGroupList.
        /// </summary>
        private System.Windows.Forms.BindingSource FormGrpbindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelGuide1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraGrid.Columns.GridColumn colChiefGuide2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.CheckedComboBoxEdit TipilookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideType;
        private DevExpress.XtraGrid.Columns.GridColumn colTourGuideId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The binding source fields have no initializer here, so the DataSource assignments below
        /// depend on InitializeComponent having already created them.
        /// </summary>
        public ShopService()
        {
            InitializeComponent();
            // These binding sources point at the shared lists held by BelteTixMain, so the lookups
            // show whatever those lists contain when the form opens.
            this.tourBindingSource.DataSource = BelteTixMain.tourList;
            this.shopBindingSource.DataSource = BelteTixMain.ShopList;
            this.opTypeBindingSource.DataSource = BelteTixMain.OperasyonTipi;
            this.subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            this.productBindingSource.DataSource = BelteTixMain.ProductList;
            this.countryBindingSource.DataSource = BelteTixMain.CountryList;
            this.hotelBindingSource.DataSource = BelteTixMain.hotelList;
            this.currencyBindingSource.DataSource = BelteTixMain.currencyList;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.guideBindingSource.DataSource = BelteTixMain.guideList;
            this.driverBindingSource.DataSource = BelteTixMain.DriverList;
            this.shopDefaultsBindingSource.DataSource = BelteTixMain.ShopDefaultsList;
            this.sellTypeBindingSource.DataSource = BelteTixMain.SellTypeList;
            // Unlike the assignments above, these two lines call rClient while the form is being
            // constructed. If either call throws, the exception leaves the constructor and no form
            // is created.
            this.formGroupBindingSource6.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            this.FormGrpbindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör Mağaza");
        }
        /// <summary>
        /// Both lists start empty and are replaced, not appended to, whenever RefreshShop runs for
        /// the matching tab.
        /// </summary>
        List<BelteTix.Data.ShoppingProduct> ShoppingProductList = new List<BelteTix.Data.ShoppingProduct>();
        List<BelteTix.Data.ShopCom> ShopComList = new List<BelteTix.Data.ShopCom>();
        /// <summary>
        /// simpleButton1 is declared public, but its click does nothing beyond running RefreshShop.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            RefreshShop();
        }
        /// <summary>
        /// Every filter is read on each call, even those only one query uses. The tab that is not
        /// selected keeps its previous rows until it is selected and refreshed itself.
        /// </summary>
        private void RefreshShop()
        {
            // A null EditValue becomes 0 through ??, so an unset lookup is sent to the server as
            // 0. These conversions run before either try block, so a value that cannot be
            // converted throws without reaching the message box handlers below.
            int TourId = Convert.ToInt32(this.tourlookUpEdit1.EditValue ?? 0);
            int ShopId = Convert.ToInt32(this.ShoplookUpEdit3.EditValue ?? 0);
            int RegionId = Convert.ToInt32(this.RegionlookUpEdit2.EditValue ?? 0);
            int GuideId = Convert.ToInt32(this.GuidesearchLookUpEdit1.EditValue ?? 0);
            int SubRegionId = Convert.ToInt32(this.searchLookUpEdit1.EditValue ?? 0);
            int HotelId = Convert.ToInt32(this.HotelsearchLookUpEdit2.EditValue ?? 0);
            int OperatorId = Convert.ToInt32(this.OperatorsearchLookUpEdit3.EditValue ?? 0);
            // Type is the one filter kept nullable: a null EditValue passes through as null
            // instead of 0. The direct cast needs the edit to hold a boxed int, and only the
            // commission query receives this value.
            int? Type = ((int?)typelookUpEdit1.EditValue);
            int ShopGrupId = Convert.ToInt32(this.ShopGrouplookUpEdit4.EditValue ?? 0);
            int RegionGrupId = Convert.ToInt32(this.RegionGrouplookUpEdit4.EditValue ?? 0);
            int TourGrupId = Convert.ToInt32(this.TurGrouplookUpEdit1.EditValue ?? 0);
            int GTourGrupId = Convert.ToInt32(this.RehberGrouplookUpEdit1.EditValue ?? 0);
            int OtelGrupId = Convert.ToInt32(this.OtelGrouplookUpEdit1.EditValue ?? 0);
            int OperatorGrupId = Convert.ToInt32(this.OperatorGrouplookUpEdit1.EditValue ?? 0);
            // The chief guide choice is never sent to the server. It is applied after each query
            // as an in-memory filter, with 0 meaning no filter.
            int CheffGuideId = Convert.ToInt32(this.SefsearchLookUpEdit2.EditValue ?? 0);
            // The checked combo's value is passed on as text, with null sent as an empty string
            // rather than null.
            string StatusStr = (TipilookUpEdit1.EditValue ?? "").ToString();
            // Convert.ToDateTime of a DateTime returns it unchanged, so these are simply the
            // editors' DateTime values. dateEdit3 and dateEdit4 supply the shop date range, and
            // dateEdit1 and dateEdit2 supply the tour date range.
            DateTime ShopDateBg = Convert.ToDateTime(dateEdit3.DateTime);
            DateTime ShopDateEn = Convert.ToDateTime(dateEdit4.DateTime);
            DateTime TourDateBg = Convert.ToDateTime(dateEdit1.DateTime);
            DateTime TourDateEn = Convert.ToDateTime(dateEdit2.DateTime);
            // The two branches are separate ifs rather than if/else. Since SelectedTabPageIndex
            // holds one value, at most one of them runs, and any other index fetches nothing.
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                try
                {
                    // The visibility check keeps ShowWaitForm from being called a second time
                    // while a wait form is already up.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    // Arguments are positional and must match the method's parameter order. The
                    // group ids go as Tour, Shop, Region, GTour, Operator, Otel, which is not the
                    // order they were read above, so reordering either list silently swaps
                    // filters.
                    ShoppingProductList = BelteTixMain.rClient.ShoppingProductList(TourId, ShopId, RegionId, TourDateBg, TourDateEn, ShopDateBg, ShopDateEn, GuideId, OperatorId, HotelId, TourGrupId, ShopGrupId, RegionGrupId, GTourGrupId, OperatorGrupId, OtelGrupId, StatusStr, SubRegionId);
                    // For example, CheffGuideId 7 keeps only rows whose ChiefGuide equals 7, and
                    // the filtered copy replaces ShoppingProductList. With 0, every returned row
                    // is kept.
                    if (CheffGuideId > 0)
                    {
                        ShoppingProductList = ShoppingProductList.Where(c => c.ChiefGuide == CheffGuideId).ToList();
                    }
                    // Assigning a new list to DataSource makes the binding source rebind, and the
                    // previous result is dropped from it.
                    this.shoppingProductBindingSource.DataSource = ShoppingProductList;
                    // The wait form is closed only after the new list is bound, so it stays up
                    // while the binding source takes in the rows.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
                catch (Exception error)
                {
                    // If the query or the filter throws, the DataSource assignment above is
                    // skipped. The binding source therefore keeps its earlier rows, while the wait
                    // form is still closed before the error is shown.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    MessageBox.Show(error.Message);
                    // With index 0 selected the second branch would be skipped anyway, so this
                    // return only ends the method early.
                    return;
                }

            }
            // Follows the same show, query, filter, bind and close sequence as the product branch.
            // The commission query additionally takes the nullable Type.
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                try
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    // Here Type sits between HotelId and TourGrupId. The group ids that follow
                    // keep the same order as in the product query, with OperatorGrupId before
                    // OtelGrupId.
                    ShopComList = BelteTixMain.rClient.GetShopCommissionList(TourId, ShopId, RegionId, TourDateBg, TourDateEn, ShopDateBg, ShopDateEn, GuideId, OperatorId, HotelId, Type, TourGrupId, ShopGrupId, RegionGrupId, GTourGrupId, OperatorGrupId, OtelGrupId, StatusStr, SubRegionId);
                    // Applies the same in-memory chief guide narrowing to ShopCom rows, with 0
                    // again meaning no filter.
                    if (CheffGuideId > 0)
                    {
                        ShopComList = ShopComList.Where(c => c.ChiefGuide == CheffGuideId).ToList();
                    }
                    this.shopComBindingSource.DataSource = ShopComList;
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
                catch (Exception error)
                {
                    // No return is needed because this is the last step of the method. After a
                    // failure, shopComBindingSource keeps the rows from its last successful
                    // refresh.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    MessageBox.Show(error.Message);
                }
            }
        }
    }
}
