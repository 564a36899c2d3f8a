/*
 * Drives the contract import screen: grid right-click menus, edit and import commands, login to
 * the integrator API, and loading of its contracts and reference definitions. Login must run
 * first, because it creates the RestClient in client and stores loginResponse, and GetContracts
 * uses both. GetContracts fills the shared newContracts and sourceContracts lists. It then loads
 * sourceDefinition once through GetDefinitions and hands off to MatchDefinitions and
 * MonitorMatches. Each long remote step shows the shared Splash wait form only when it is not
 * already visible, and closes it only when it is, so nested callers can each open and close it
 * without error.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// Right-clicking a data row focuses that row before pm_Stop opens, so menu commands that
        /// read the focused row act on the clicked one; bbi_ImportAll's caption is reset through
        /// kelimeKontrol on every opening.
        /// </summary>
        private void gv_StopSale_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            // Button is a flags value, hence the bitwise test; InRow is false over headers and
            // empty grid space, so no menu appears there.
            if ((e.Button & MouseButtons.Right) != 0 && (info.InRow))
            {
                view.FocusedRowHandle = info.RowHandle;
                bbi_ImportAll.Caption = BelteTixMain.kelimeKontrol(this.Name, "Alış/Satış Kontratı ve Paketleri Oluştur");
                pm_Stop.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Only forwards the click to SaveContract.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveContract();
        }

        /// <summary>
        /// Opens the local contract built from the focused source contract; a SourceId of 0, or
        /// null through GetValueOrDefault, means GetContracts found no local copy, so nothing
        /// opens.
        /// </summary>
        private void bbi_EditContract_ItemClick(object sender, ItemClickEventArgs e)
        {
            BuyContractInfo SourceContractInfo = (BuyContractInfo)gcv_SourceContract.GetFocusedRow();
            if (SourceContractInfo == null) return;
            if (SourceContractInfo.SourceId.GetValueOrDefault() == 0) return;
            // The lookup goes by the source record's RecId, not by a local id.
            BelteTix.Data.Contract sourceContract = BelteTixMain.rClient.GetContractBySourceId(SourceContractInfo.RecId);
            // SecControl checks edit (Duzeltme) rights against the contract's Authority; any
            // non-blank text means refusal, which is shown, and the editor never opens.
            string msg = BelteTixMain.SecControl("Contracts", sourceContract.Authority, islemTipi.Duzeltme).ToString().Trim();
            if (msg.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, msg), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The using block disposes the editor as soon as Show returns.
            using (ContractEdit frm = new ContractEdit())
            {
                frm.CallerForm = this;
                frm.ProductType = ProductType.Tour;
                frm.Show(islemTipi.Duzeltme, sourceContract.RecId, 0);
            }
        }

        /// <summary>
        /// Packets with a SourceId above zero are painted light green; null counts as zero, so only
        /// packets with a positive SourceId are highlighted.
        /// </summary>
        private void gcv_SourcePacket_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            BuyPacketInfo info = (BuyPacketInfo)gcv_SourcePacket.GetRow(e.RowHandle);
            // GetRow returns null for handles with no data object, which are left with default
            // colours.
            if (info != null)
            {
                if (info.SourceId.GetValueOrDefault() > 0)
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Same right-click pattern as the stop grid: focus the hit row, then show pm_Packet.
        /// </summary>
        private void gcv_SourcePacket_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && (info.InRow))
            {
                view.FocusedRowHandle = info.RowHandle;
                pm_Packet.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Only forwards the click to SavePacket.
        /// </summary>
        private void bbi_SavePacket_ItemClick(object sender, ItemClickEventArgs e)
        {
            SavePacket();
        }

        /// <summary>
        /// Stores the focused source contract's RecId in the form-level contractId field, then
        /// switches to the xtb_Definition page.
        /// </summary>
        private void bbi_ContractCross_ItemClick(object sender, ItemClickEventArgs e)
        {
            BuyContractInfo SourceContractInfo = (BuyContractInfo)gcv_SourceContract.GetFocusedRow();
            if (SourceContractInfo == null) return;
            contractId = SourceContractInfo.RecId;
            xtraTabControl1.SelectedTabPage = xtb_Definition;
        }

        /// <summary>
        /// Rows in the imported grid are fetched with GetContract by their own RecId rather than
        /// through GetContractBySourceId; the permission check and the editor call are the same as
        /// in bbi_EditContract.
        /// </summary>
        private void bbi_EditImportedContract_ItemClick(object sender, ItemClickEventArgs e)
        {
            BuyContractInfo SourceContractInfo = (BuyContractInfo)gcv_ImportedContracts.GetFocusedRow();
            if (SourceContractInfo == null) return;
            BelteTix.Data.Contract sourceContract = BelteTixMain.rClient.GetContract(SourceContractInfo.RecId);
            string msg = BelteTixMain.SecControl("Contracts", sourceContract.Authority, islemTipi.Duzeltme).ToString().Trim();
            if (msg.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, msg), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (ContractEdit frm = new ContractEdit())
            {
                frm.CallerForm = this;
                frm.ProductType = ProductType.Tour;
                frm.Show(islemTipi.Duzeltme, sourceContract.RecId, 0);
            }
        }

        /// <summary>
        /// Right-click focuses the hit row of the imported grid and opens pm_ImportedContracts.
        /// </summary>
        private void gcv_ImportedContracts_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && (info.InRow))
            {
                view.FocusedRowHandle = info.RowHandle;
                pm_ImportedContracts.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Builds a sale contract from the focused imported buy contract. The contract is loaded
        /// and six child collections are fetched with separate calls, then the whole object goes to
        /// ImportSaleContractAuto.
        /// </summary>
        private void bbi_CreateSaleContract_ItemClick(object sender, ItemClickEventArgs e)
        {
            BuyContractInfo SourceContractInfo = (BuyContractInfo)gcv_ImportedContracts.GetFocusedRow();
            if (SourceContractInfo == null) return;
            
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            var buyContract = BelteTixMain.rClient.GetContract(SourceContractInfo.RecId);
            buyContract.ContractCancelOperators = BelteTixMain.rClient.GetContractCancelOperator(buyContract.RecId);
            buyContract.ContractMarkets = BelteTixMain.rClient.GetContractMarketList(buyContract.RecId);
            buyContract.ContractOperatorDifs = BelteTixMain.rClient.GetContractOperatorDif(buyContract.RecId);
            buyContract.ContractOperatorLists = BelteTixMain.rClient.GetContractOperatorList(buyContract.RecId);
            buyContract.ContractOperators = BelteTixMain.rClient.GetContractOperators(buyContract.RecId);
            buyContract.ContractReleases = BelteTixMain.rClient.GetContractReleaseList(buyContract.RecId);

            ImportSaleContractAuto(buyContract);

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        private void bbi_EditSaleContract_ItemClick(object sender, ItemClickEventArgs e)
        {
            BuyContractInfo SourceContractInfo = (BuyContractInfo)gcv_ImportedContracts.GetFocusedRow();
            if (SourceContractInfo == null) return;

            // The sale contracts linked to this buy contract are found through
            // BuyContractIdForSaleContract.
            var crequest = new ContractRequest()
            {
                BuySale = (short)ContractProperty.Sale,
                IsShowOnline = false,
                IsActive = false,
                BuyContractIdForSaleContract = SourceContractInfo.RecId,
            };
            var saleContracts = BelteTixMain.rClient.GetContractlist(crequest);
            // A null result and an empty list both end with the same message.
            if (saleContracts == null || !saleContracts.Any())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bağlı bir kontrat bulunamadı"));
                return;
            }

            // This local contractId hides the form field of the same name. If several sale
            // contracts are linked, only the first is opened; FirstOrDefault cannot be null here
            // because Any succeeded.
            int contractId = saleContracts.FirstOrDefault().RecId;

            BelteTix.Data.Contract sourceContract = BelteTixMain.rClient.GetContract(contractId);
            string msg = BelteTixMain.SecControl("Contracts", sourceContract.Authority, islemTipi.Duzeltme).ToString().Trim();
            if (msg.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, msg), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (ContractEdit frm = new ContractEdit())
            {
                frm.CallerForm = this;
                frm.ProductType = ProductType.Tour;
                // Unlike the buy-contract editors, the third argument here is 1.
                frm.Show(islemTipi.Duzeltme, sourceContract.RecId, 1);
            }

        }

        private void bbi_ImportAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportContractAuto();
        }

        /// <summary>
        /// Only rows with a positive RecId are flagged Modified after a cell edit, so rows with
        /// RecId 0 are never marked this way.
        /// </summary>
        private void gcv_HotelMatch_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            DefinitionMatch selected = (DefinitionMatch)view.GetFocusedRow();
            if (selected != null && selected.RecId > 0)
            {
                selected.Modified = true;
            }
        }

        private void sb_GetStops_Click(object sender, EventArgs e)
        {
            GetStops();
        }

        /// <summary>
        /// Login runs in two stages: a getUserName probe to test the connection, then AgencyLogin
        /// with the configured credentials. The definition and packet tabs are disabled first.
        /// </summary>
        void Login()
        {
            this.xtb_Definition.PageEnabled = false;
            this.xtb_Packets.PageEnabled = false;
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            try
            {
                // A new RestClient replaces any earlier one on each call.
                client = new RestClient(config.Address);
                var isconnected = client.getUserName("", "BelteTixEntities");
                // connected is set only if the probe does not throw; the empty catch leaves it as
                // it was.
                connected = true;
            }
            catch (Exception)
            {

            }
            if (!connected)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Entegratör Apisine bağlanılamıyor"));
                return;
            }
            try
            {
                loginResponse = client.AgencyLogin(config.Username, config.Password);
                // A non-zero ErrorType means login was refused: the server's Message is appended
                // to the error text, and the method returns before loggedIn is set.
                if (loginResponse.ErrorType != 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Entegratör Apisine giriş yapılamadı.Hata:") + loginResponse.Message);
                    return;
                }
                loggedIn = true;
            }
            catch (Exception ex)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Entegratör Apisine giriş yapılamadı.Hata:") + ex.Message);
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // Only after a successful login are the fetch buttons and the sub-region editor
            // enabled, and the sub-region list is loaded into regionFilter and its binding source.
            if (loggedIn)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Entegratör Apisine giriş yapıldı"));
                sb_GetContract.Enabled = true;
                sb_Login.Enabled = false;
                this.sb_GetStops.Enabled = true;
                this.sle_subregion.Enabled = true;

                regionFilter = client.GetSubRegionlist();
                SubregionSource.DataSource = regionFilter;

            }
        }

        /// <summary>
        /// With deleted false, a fresh contract list is requested from the API. With deleted true,
        /// newContracts is left as it is, and sourceContracts is reused if it already has items.
        /// </summary>
        private void GetContracts(bool deleted = false)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            stopActive = false;

            // The first cross definition for operatorId is taken. Any of its null lists is
            // replaced by an empty one, so later code can iterate or add without null checks.
            crossDefinition = BelteTixMain.rClient.GetCrossDefList(0, operatorId, 0, 0).FirstOrDefault();
            if (crossDefinition.CrossRegionList == null) crossDefinition.CrossRegionList = new List<CrossRegion>();
            if (crossDefinition.CrossHotelOperatorList == null) crossDefinition.CrossHotelOperatorList = new List<CrossHotelOperator>();
            if (crossDefinition.CrossRoomTypeList == null) crossDefinition.CrossRoomTypeList = new List<CrossRoomType>();
            if (crossDefinition.CrossSeasonList == null) crossDefinition.CrossSeasonList = new List<CrossSeason>();
            if (crossDefinition.CrossCurrencyList == null) crossDefinition.CrossCurrencyList = new List<CrossCurrency>();
            if (crossDefinition.CrossGuideList == null) crossDefinition.CrossGuideList = new List<CrossGuide>();
            if (crossDefinition.CrossTourList == null) crossDefinition.CrossTourList = new List<CrossTour>();
            if (crossDefinition.CrossBoardList == null) crossDefinition.CrossBoardList = new List<CrossBoard>();

            if (!deleted)
            {
                newContracts = new List<BuyContractInfo>();
                sourceContracts = new List<BelteTix.Data.Contract>();
                // The request asks for sale contracts of the logged-in agency
                // (loginResponse.RecId) with status ReserveError in the chosen sub-region;
                // Convert.ToInt32 turns an empty editor value of null into 0.
                var request = new ContractRequest()
                {
                    BuySale = (short)ContractProperty.Sale,
                    IsShowOnline = false,
                    IsActive = false,
                };
                request.OperatorList.Add(loginResponse.RecId);
                request.IntStatus = PacketSendStatus.ReserveError;
                int SubRegionId = System.Convert.ToInt32(sle_subregion.EditValue);
                request.SubRegionId = SubRegionId;
                newContracts = client.GetContractlistByIntegrationStatus(request);
                // Each fetched row starts with an empty GroupRemark and a BuyContractId of 0.
                newContracts.ForEach(p => p.GroupRemark = "");
                newContracts.ForEach(p => p.BuyContractId = 0);
            }


            if (newContracts.Any())
            {
                if (!deleted)
                {
                    // GetDefinitions closes the wait form on exit, so it is reopened for the
                    // slower steps that follow.
                    GetDefinitions();
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
                // Full source contracts are built only when the list is empty. Each one costs four
                // calls: the contract, its room types, releases and quotas. SourceId is set to the
                // contract's own RecId when sourceIds contains it, otherwise to 0; the grids and
                // edit commands read this value.
                if (sourceContracts == null || !sourceContracts.Any())
                {
                    sourceContracts = new List<BelteTix.Data.Contract>();
                    foreach (var con in newContracts)
                    {
                        con.SourceId = 0;
                        if (sourceIds.Contains(con.RecId))
                        {
                            con.SourceId = con.RecId;
                        }
                        var sourcecontract = client.GetContract(con.RecId);
                        sourcecontract.ContractRoomTypes = client.GetContractRoomTypeForImport(sourcecontract.RecId);
                        sourcecontract.ContractReleases = client.GetContractReleaseList(sourcecontract.RecId);
                        sourcecontract.ContractQuotas = client.GetContractQuotaList(sourcecontract.RecId);
                        sourceContracts.Add(sourcecontract);
                    }
                }
                // If a definition call failed, sourceDefinition is still null, and matching is
                // skipped.
                if (sourceDefinition != null)
                {
                    MatchDefinitions();
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    // MonitorMatches runs only when MatchDefinitions produced at least one match.
                    if (definitionMatches.Any())
                    {
                        MonitorMatches();
                    }
                }
            }
            else
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yeni kontrat bulunamadı"));
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // The grid is rebound even when no contracts came back, so it then shows an empty
            // list.
            this.bs_SourceContract.DataSource = newContracts;
            gc_SourceContract.RefreshDataSource();
        }

        /// <summary>
        /// The definitions are cached: once sourceDefinition is set, later calls return at once.
        /// </summary>
        void GetDefinitions()
        {
            if (sourceDefinition != null)
                return;
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            try
            {
                // Eleven list calls fill one object initializer. If any of them throws, the
                // assignment never happens, sourceDefinition stays null, and the next call tries
                // again.
                sourceDefinition = new ReservationServiceDefination
                {
                    Boards = client.GetBoardlist(),
                    Countries = client.GetCountrylist(),
                    CurrencyList = client.GetCurrencylist(),
                    HotelCategories = client.GetHotelCategoryList(),
                    Hotels = client.GetHotellist(),
                    RoomTypes = client.GetRoomTypelist(),
                    Regions = client.GetRegionlist(),
                    MainRegions = client.GetMainRegionlist(),
                    SubRegions = client.GetSubRegionlist(),
                    Seasons = client.GetSeasonlist(),
                    CountryGroups = client.GetCountryGrouplist(),
                };
                // The currency and hotel lists feed the binding sources used by the matching
                // grids.
                bs_SourceCurrency.DataSource = sourceDefinition.CurrencyList;
                bs_SourceHotel.DataSource = sourceDefinition.Hotels;
            }
            catch (Exception)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tanımlar alınamadı"));
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }


    }
}
