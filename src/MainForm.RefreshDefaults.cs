/*
 * Holds part of the main ribbon window: ribbon button handlers that open list screens as MDI
 * children, and a loader that pulls all reference data from the remote client into shared static
 * lists. refreshDefaults runs the synchronous loads in order, trims the region, main region,
 * sub-region and operator lists to the current user's rights, starts a few asynchronous loads
 * whose callbacks fill their lists later, hides ribbon items, groups and pages the user may not
 * use, and builds small fixed lookup lists. A wait form is shown first and closed in a finally
 * block, so it closes even when a load throws. SetHotel and CreateForm count finished loads and
 * start form creation on a background task once the count reaches five. The cache-reset button
 * clears the client cache and then calls refreshDefaults(false), which also reloads the user
 * record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System.ServiceModel;
using System.ComponentModel;
using DevExpress.Utils;
using System.Threading.Tasks;
using System.Linq;
using System.Dynamic;

using Newtonsoft.Json.Linq;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

using System.Net.NetworkInformation;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraRichEdit;
using DevExpress.XtraBars;

namespace BelteTix
{
    public partial class MainForm : RibbonForm
    {


        #region Variables

        /// <summary>
        /// Closes the progress dialog and puts a new instance in the shared field, so the next
        /// DoWork call has a dialog it can show.
        /// </summary>
        private void progresWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BelteTixMain.oProgress.Close();
            BelteTixMain.oProgress = new ProgessDialog();
        }

        /// <summary>
        /// ShowDialog blocks this worker thread until the dialog is closed from ProgressChanged.
        /// </summary>
        private void progresWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BelteTixMain.oProgress.ShowDialog();
        }

        /// <summary>
        /// Shows a plain message box when the channel factory raises Closed.
        /// </summary>
        private void ChannelFactory_Closed(object sender, EventArgs e)
        {
            MessageBox.Show("close");
        }

        /// <summary>
        /// Shows a plain message box when the channel factory raises Faulted.
        /// </summary>
        private void ChannelFactory_Faulted(object sender, EventArgs e)
        {
            MessageBox.Show("fault");
        }

        #endregion

        #region Buttons
        /// <summary>
        /// Each list button follows the same pattern. formAcikmi is passed the child form's class
        /// name, and a new instance is created and shown as an MDI child only when formAcikmi
        /// returns false. A second click therefore does not open a second copy.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("RegionList"))
            {
                RegionList f = new RegionList();
                f.MdiParent = this;
                f.Show();
            }
        }
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("OperatorList"))
            {
                OperatorList f = new OperatorList();
                f.MdiParent = this;
                f.Show();
            }
        }
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("HotelList"))
            {
                HotelList f = new HotelList();
                // Product is set before Show, so the value is in place before the form's load
                // runs.
                f.Product = ProductType.HotelProduct;
                f.MdiParent = this;
                f.Show();
            }
        }
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("TourTypeList"))
            {
                TourTypeList f = new TourTypeList();
                f.MdiParent = this;
                f.Show();
            }
        }
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("CurrencyList"))
            {
                CurrencyList f = new CurrencyList();
                f.MdiParent = this;
                f.Show();
            }
        }
        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("TourPriceList"))
            {
                TourPriceList f = new TourPriceList();
                f.MdiParent = this;
                f.Show();
            }
        }
        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("LanguageList"))
            {
                LanguageList f = new LanguageList();
                f.MdiParent = this;
                f.Show();
            }
        }
        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("GuideTypeList"))
            {
                GuideTypeList f = new GuideTypeList();
                f.MdiParent = this;
                f.Show();
            }
        }
        /// <summary>
        /// Opened modally with ShowDialog, so no single-instance check is done; the ribbon is
        /// blocked while the dialog is open.
        /// </summary>
        private void barButtonItem11_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CodeSettings cs = new CodeSettings();
            cs.ShowDialog();
        }

        /// <summary>
        /// When the customization menu opens over a ribbon item captioned "New", the menu's second
        /// entry (index 1) is hidden; any other hit shows it again. With no hit info, the menu is
        /// left as it is. The cast assumes the hit item is a BarItem.
        /// </summary>
        private void ribbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            if (e.HitInfo != null)
            {
                if (e.HitInfo.HitTest == DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.PageItem && ((DevExpress.XtraBars.BarItem)(e.HitInfo.Item)).Caption == "New")
                {
                    e.CustomizationMenu.ItemLinks[1].Visible = false;
                }
                else
                    e.CustomizationMenu.ItemLinks[1].Visible = true;
            }
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("GuideList"))
            {
                GuideList f = new GuideList();
                f.MdiParent = this;
                f.Show();
            }
        }


        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("GroupCardList"))
            {
                GroupCardList f = new GroupCardList();
                f.MdiParent = this;
                f.Show();
            }
        }



        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("Country_List"))
            {
                Country_List f = new Country_List();
                f.MdiParent = this;
                f.Show();
            }
        }

        private void barButtonItem14_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("CustomerList"))
            {
                CustomerList f = new CustomerList();
                f.MdiParent = this;
                f.Show();
            }
        }


        /// <summary>
        /// The client cache is cleared first, so the refresh below gets fresh data. Passing false
        /// makes refreshDefaults reload the current user from the server.
        /// </summary>
        private void barButtonItem15_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTixMain.rClient.Resetcache();

            refreshDefaults(false);

        }

        #endregion

        #region Functions


        /// <summary>
        /// Stores the hotel list, counts it as one finished load and lets CreateForm check whether
        /// all loads are done.
        /// </summary>
        public void SetHotel(List<Hotel> hotel)
        {
            BelteTixMain.hotelList = hotel;
            ComplatedEventNumber++;
            CreateForm();
        }

        /// <summary>
        /// Counts finished loads. CreateForm acts only when this is exactly 5, so later increments
        /// past 5 do not start form creation again.
        /// </summary>
        public int ComplatedEventNumber { get; set; }

        public void CreateForm()
        {
            if (ComplatedEventNumber == 5)
            {
                // CreateForms runs on a thread-pool task, not the UI thread, so this handler
                // returns at once.
                Task.Factory.StartNew(() =>
                {
                    BelteTixMain.CreateForms("");
                });
            }
        }
        /// <summary>
        /// Reloads every shared reference list in a fixed order. The rights filters below depend on
        /// the user record, so the user reload happens before them. loginmi true keeps the user
        /// loaded at login; false fetches it again by UserCode.
        /// </summary>
        private void refreshDefaults(bool loginmi)
        {
            try
            {
                // The wait form is shown only if it is not already visible. Errors from the splash
                // manager are swallowed so the data load still runs.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                    BelteTixMain.Splash.SetWaitFormDescription("Tanımlar yükleniyor...");
                }
            }
            catch
            {
            }
           
            // There is no catch here, only finally. A failing load stops the refresh, closes the
            // wait form and passes the exception to the caller. Lists assigned before the failure
            // keep their new values.
            try
            {
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            BelteTixMain.tourTypeList = BelteTixMain.rClient.GetTourTypelist();
            
            BelteTixMain.TourVehicleCostDefList = BelteTixMain.rClient.GetTourVehicleCostDeflist();
            BelteTixMain.languageList = BelteTixMain.rClient.GetLanguagelist();
            
            BelteTixMain.guideTypeList = BelteTixMain.rClient.GetGuideTypelist();
            BelteTixMain.ShopListAll = BelteTixMain.rClient.GetShoplist();
            

            // ShopListAll keeps every shop. ShopList keeps only the shops whose Passive is not
            // true.
            BelteTixMain.ShopList = BelteTixMain.ShopListAll.Where(s => s.Passive != true).ToList();
            // Only guides with Passive == 0 are kept.
            BelteTixMain.guideList = BelteTixMain.rClient.GetGuideList().Where(s => s.Passive == 0).ToList();
            BelteTixMain.groupCardList = BelteTixMain.rClient.GetGroupCardlist();
            BelteTixMain.CountryList = BelteTixMain.rClient.GetCountrylist();
            
            BelteTixMain.CountryGroupList = BelteTixMain.rClient.GetCountryGrouplist();
            BelteTixMain.tourList = BelteTixMain.rClient.GetTourlist();
            BelteTixMain.MeetingPlaceList = BelteTixMain.rClient.GetMeetingPlacelist();
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();
            
            BelteTixMain.commissionList = BelteTixMain.rClient.GetCommissionlist();
            BelteTixMain.BoardList = BelteTixMain.rClient.GetBoardlist();
            BelteTixMain.MarketList = BelteTixMain.rClient.GetMarketlist();
            
            BelteTixMain.ProductList = BelteTixMain.rClient.GetProductlist();
            BelteTixMain.OperatorPriceGroupList = BelteTixMain.rClient.GetOperatorPriceGroupList();
           
            BelteTixMain.companyList = BelteTixMain.rClient.GetCompanylist();
            BelteTixMain.SeasonList = BelteTixMain.rClient.GetSeasonlist();
            BelteTixMain.HotelCategoryList = BelteTixMain.rClient.GetHotelCategoryList();
            
            BelteTixMain.ServiceList = BelteTixMain.rClient.GetServicelist().Where(s => s.Passive == 0).ToList();
            BelteTixMain.supplierList = BelteTixMain.rClient.GetSupplierlist();
            BelteTixMain.UserGroupList = BelteTixMain.rClient.GetUserGroupList();
            BelteTixMain.VehicleList = BelteTixMain.rClient.GetVehiclelist();
            

            BelteTixMain.DriverList = BelteTixMain.rClient.GetDriverlist();
            BelteTixMain.VehicleTypeList = BelteTixMain.rClient.GetVehicleTypelist();
            BelteTixMain.VehicleCompanyList = BelteTixMain.rClient.GetVehicleCompanylist();
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            BelteTixMain.TourExtraList = BelteTixMain.rClient.GetTourExtraList();
            // A login call keeps the user loaded at login. A manual refresh reloads the user from
            // the server by code before the region and operator filters below use it.
            if (!loginmi)
            {
                BelteTixMain.bizimUser = BelteTixMain.rClient.getUserByCode(BelteTixMain.bizimUser.UserCode);
            }
            // ToList makes a separate list before the rights filter below. RemoveAll on regionList
            // therefore does not shrink flightRegions, which keeps every region.
            BelteTixMain.flightRegions = BelteTixMain.regionList.ToList();
            // Without RegionRight, the presence of any region right decides whether regions are
            // kept. Regions are then kept by matching their SubRegionId against the sub-region
            // rights. For example, region rights {3} and sub-region rights {7, 9} keep only
            // regions whose SubRegionId is 7 or 9. With no region rights the list is emptied, even
            // if sub-region rights exist. A null RegionId becomes 0 and still counts as a right.
            if (BelteTixMain.bizimUser.RegionRight == false)
            {
                List<int> selectedrigions = BelteTixMain.bizimUser.UserRegionRights.Select(s => s.RegionId ?? 0).ToList();

                if (selectedrigions.Any())
                {
                    List<int> subRegionIds = BelteTixMain.bizimUser.UserSubRegionRights.Select(s => s.SubRegionId ?? 0).ToList();
                    BelteTixMain.regionList.RemoveAll(s => !subRegionIds.Contains(s.SubRegionId));
                }
                else
                {
                    BelteTixMain.regionList.Clear();
                }
            }

            // Main regions are matched by RecId against the region rights. For example, rights {2,
            // 5} keep the main regions with RecId 2 and 5. With no region rights the list is
            // emptied.
            BelteTixMain.MainregionList = BelteTixMain.rClient.GetMainRegionlist();
            if (BelteTixMain.bizimUser.RegionRight == false)
            {
                List<int> regions = BelteTixMain.bizimUser.UserRegionRights.Select(s => s.RegionId ?? 0).ToList();

                if (regions.Any())
                {
                    BelteTixMain.MainregionList.RemoveAll(s => !regions.Contains(s.RecId));
                }
                else
                {
                    BelteTixMain.MainregionList.Clear();
                }
            }


            // Sub-regions are matched by their own RecId against the sub-region rights, but the
            // gate is still whether any region right exists, as in the region filter above.
            BelteTixMain.SubregionList = BelteTixMain.rClient.GetSubRegionlist();
            if (BelteTixMain.bizimUser.RegionRight == false)
            {
                List<int> selectedrigions = BelteTixMain.bizimUser.UserRegionRights.Select(s => s.RegionId ?? 0).ToList();

                if (selectedrigions.Any())
                {
                    List<int> subRegionIds = BelteTixMain.bizimUser.UserSubRegionRights.Select(s => s.SubRegionId ?? 0).ToList();
                    BelteTixMain.SubregionList.RemoveAll(s => !subRegionIds.Contains(s.RecId));
                }
                else
                {
                    BelteTixMain.SubregionList.Clear();
                }

            }
            
            // Without OperatorRight, operators are kept only if their RecId is among the user's
            // operator rights. With no operator rights the list is emptied. A null OperatorId
            // becomes 0.
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            if (BelteTixMain.bizimUser.OperatorRight == false)
            {
                List<int> operators = BelteTixMain.bizimUser.UserOperatorRights.Select(s => s.OperatorId ?? 0).ToList();

                if (operators.Any())
                    BelteTixMain.operatorList.RemoveAll(s => !operators.Contains(s.RecId));
                else
                    BelteTixMain.operatorList.Clear();
            }

            // The flight list is requested with an empty string and 0, and only flights with
            // Passive == 0 are kept.
            BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("",0).Where(s => s.Passive == 0).ToList();
            BelteTixMain.WebUserList = BelteTixMain.rClient.GetWebUserlist();
            
            BelteTixMain.HotelGroupList = BelteTixMain.rClient.GetHotelGrouplist();
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();

            // Only routes with RouteType 0 are kept.
            BelteTixMain.RoutePlanningList = BelteTixMain.rClient.GetRoutePlanningList().Where(p => p.RouteType == 0).ToList();

            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            BelteTixMain.DefaultRemarkList = BelteTixMain.rClient.GetDefaultRemarkList();
            
            // This call does not wait for its result. The callback stores the bank list later and
            // may start automatic rate fetching with OtomatikAl(1). The rest of the refresh
            // continues at once.
            BelteTixMain.rClient.GetBanklistAsync(r =>
            {
                
                BelteTixMain.BankList = r;

                // Rates are fetched automatically only when the user has GetRates == 1 and the
                // parameter does not ask for manual rates. RenlatorParamater is read as it is when
                // the callback runs.
                if (!Convert.IsDBNull(BelteTixMain.bizimUser) && BelteTixMain.bizimUser.GetRates == 1 && !BelteTixMain.RenlatorParamater.ManualRate)
                    OtomatikAl(1);
            });

            
            // Error settings are also filled by callback, so AgencyErrorSettings may still hold
            // the previous value while the refresh continues.
            BelteTixMain.rClient.GetErrorSettingAsync(r => {
                BelteTixMain.AgencyErrorSettings = r;
            });

            BelteTixMain.ExchangeRateList = BelteTixMain.rClient.GetExchangeRatelist();

            BelteTixMain.ShopCommissionParameterList = BelteTixMain.rClient.GetShopCommissionParameterList();
            BelteTixMain.FuelList = BelteTixMain.rClient.GetFuelCost(0);
            
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();

            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();

            // The bank-list callback above reads this field. Depending on when that callback runs,
            // it may see the value set here or the one from the previous refresh.
            BelteTixMain.RenlatorParamater = BelteTixMain.rClient.getParameter();

            BelteTixMain.CityList = BelteTixMain.rClient.GetCityList();
            
            // A failure loading languages or translations is swallowed, so the ribbon rights below
            // still apply. The old values stay in place.
            try
            {
                BelteTixMain.userLanguages = BelteTixMain.rClient.GetUserLanguages();
                BelteTixMain.Translations = BelteTixMain.rClient.GetTranslations();
            }
            catch
            {
            }
            // The region button is enabled only after all synchronous loads above have succeeded.
            regionBarButtonItem.Enabled = true;
            BelteTixMain.rClient.GetIntegrationUsersAsync(r =>
            {
                BelteTixMain.IntegrationUsers = r;
            });

            // Ribbon items with a non-empty Description are treated as forms. The trimmed
            // Description is matched against the trimmed FormName of a right with Allowed == 1.
            // When UseGroupRight is null or 0 the user's own form rights are used; otherwise the
            // rights of UserGroup1 are used. For example, an item described "TicketList" stays
            // visible only if such an allowed right exists. Items with no Description are left as
            // they are.
            foreach (BarItem item in ribbonControl.Items)
            {
                if (item != null && item.Description != null)
                {
                    if (!string.IsNullOrEmpty(item.Description.ToString()))
                    {
                        if (BelteTixMain.bizimUser.UseGroupRight == null || BelteTixMain.bizimUser.UseGroupRight == 0)
                        {
                            if (BelteTixMain.bizimUser.UserFormRights.Where(cl => cl.FormName.Trim() == item.Description.ToString().Trim() && cl.Allowed == 1).Count() == 0)
                            {
                                try
                                {
                                    item.Visibility = BarItemVisibility.Never;
                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                try
                                {
                                    item.Visibility = BarItemVisibility.Always;
                                }
                                catch
                                {

                                }
                            }
                        }
                        else
                        {
                            if (BelteTixMain.bizimUser.UserGroup1.UserGroupFormRights.Where(cl => cl.FormName.Trim() == item.Description.ToString().Trim() && cl.Allowed == 1).Count() == 0)
                            {
                                try
                                {
                                    item.Visibility = BarItemVisibility.Never;
                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                try
                                {
                                    item.Visibility = BarItemVisibility.Always;
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                }
            }
            // This second pass hides containers whose contents are all hidden. A sub-menu is
            // hidden when every linked item is hidden, a group when every link is hidden, and a
            // page when every group is hidden. A group with no links, or a page with no groups,
            // also counts as fully hidden, because 0 equals 0.
            foreach (RibbonPage page in this.ribbonControl.Pages)
            {
                RibbonPageGroupCollection groups = page.Groups;
                int closedGroups = 0;
                foreach (RibbonPageGroup group in groups)
                {
                    RibbonPageGroupItemLinkCollection links = group.ItemLinks;
                    int hiddenLinks = 0;
                    for (int i = 0; i < links.Count; i++)
                    {
                        // The sub-menu is hidden before its own visibility is checked below, so a
                        // fully hidden sub-menu counts toward hiddenLinks. For example, a group
                        // with one hidden button and one sub-menu whose three items are all hidden
                        // reaches hiddenLinks = 2 of 2 and is hidden.
                        if (links[i].Item is BarSubItem)
                        {
                            int closedsubgroups = 0;
                            BarSubItem sub_item = links[i].Item as BarSubItem;
                            foreach (BarItemLink link in sub_item.ItemLinks)
                            {
                                if (link.Item.Visibility == BarItemVisibility.Never)
                                {
                                    closedsubgroups++;
                                }
                            }
                            if (sub_item.ItemLinks.Count == closedsubgroups)
                            {
                                sub_item.Visibility = BarItemVisibility.Never;
                            }
                        }
                        BarItem item = links[i].Item;
                        if (item.Visibility == BarItemVisibility.Never)
                        {
                            hiddenLinks++;
                        }
                    }
                    if (hiddenLinks == links.Count)
                    {
                        group.Visible = false;
                        closedGroups++;
                    }
                }
                if (closedGroups == groups.Count)
                {
                    page.Visible = false;
                }
            }

                // Fixed lookup of ticket states with value codes 0 to 3. Each Remark is what
                // kelimeKontrol returns for the key "TourCalcControlList" and the given caption.
                BelteTixMain.TicketNoShowTypeList = new List<TicketNoShowType> { 
                    new TicketNoShowType 
                    { 
                        value=0,
                        Remark = BelteTixMain.kelimeKontrol( "TourCalcControlList","Normal") 
                    },
                    new TicketNoShowType 
                    { 
                        value=1,
                        Remark = BelteTixMain.kelimeKontrol( "TourCalcControlList","No Show") 
                    },
                    new TicketNoShowType 
                    { 
                        value=2,
                        Remark = BelteTixMain.kelimeKontrol( "TourCalcControlList","İade") 
                    },
                    new TicketNoShowType 
                    { 
                        value=3,
                        Remark = BelteTixMain.kelimeKontrol( "TourCalcControlList","İptal") 
                    },
                };


                // Two-entry lookup with codes 0 and 1. Its captions go through kelimeKontrol with
                // an empty first argument.
                BelteTixMain.TicketEnvelopeList = new List<TicketNoShowType> { 
                    new TicketNoShowType 
                    { 
                        value=0,
                        Remark = BelteTixMain.kelimeKontrol("","Zarflanmayan") 
                    },
                    new TicketNoShowType 
                    { 
                        value=1,
                        Remark = BelteTixMain.kelimeKontrol("","Zarflanan") 
                    }
                };


                // Same shape as the envelope lookup: codes 0 and 1, with captions passed through
                // kelimeKontrol with an empty first argument.
                BelteTixMain.TicketAccList = new List<TicketNoShowType> { 
                    new TicketNoShowType 
                    { 
                        value=0,
                        Remark = BelteTixMain.kelimeKontrol("","Muhasebe Onaysız") 
                    },
                    new TicketNoShowType 
                    { 
                        value=1,
                        Remark = BelteTixMain.kelimeKontrol("","Muhasebe Onaylı") 
                    }
                };
            }
            finally
            {
                // Runs on success and on any exception, so the wait form shown at the start is
                // always asked to close.
                BelteTixMain.Splash.CloseWaitForm();
            }
        }
        #endregion

        /// <summary>
        /// Opened modally with this form as owner, so the user-rights window stays above the main
        /// window.
        /// </summary>
        private void barButtonItem2_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UserRights ur = new UserRights();
            ur.Owner = this;
            ur.ShowDialog();
        }

        /// <summary>
        /// Same single-instance MDI pattern as the other list buttons.
        /// </summary>
        private void barButtonItem3_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("Authority_List"))
            {
                Authority_List f = new Authority_List();
                f.MdiParent = this;
                f.Show();
            }
        }

        /// <summary>
        /// Same single-instance MDI pattern as the other list buttons.
        /// </summary>
        private void barButtonItem4_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!formAcikmi("CommissionList"))
            {
                CommissionList f = new CommissionList();
                f.MdiParent = this;
                f.Show();
            }
        }

        /// <summary>
        /// Same single-instance MDI pattern as the other list buttons.
        /// </summary>
        private void barButtonItem4_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TicketList"))
            {
                TicketList f = new TicketList();
                f.MdiParent = this;
                f.Show();
            }
        }

    }
}
