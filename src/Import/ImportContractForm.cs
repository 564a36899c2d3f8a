/*
 * Lets the user pick an integration user that has a "Renlator" config, then pull buy contracts,
 * packets and stop sales from the integration service and match their source definitions (hotel,
 * currency, board, season, room type) to local lists. The constructor binds the local lookup
 * lists, and Load restores the grid layout and checks that a suitable integration user exists.
 * Choosing a user calls SetIntegrationUser and opens the imported-contract and stop-sale tabs.
 * Changing tabs resets contractId or stopId, recalculates definition errors, or refreshes the
 * matching, packet and imported views. The stopActive flag picks whether the definition tab and
 * room-match button work on stop-sale matches or on contract matches.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Import
{
    public partial class ImportContractForm : DevExpress.XtraEditors.XtraForm
    {
        IntegrationUser integrationUser;
        IntegrationServiceConfig config;
        int operatorId = 0;
        bool connected = false;
        bool loggedIn = false;
        RestClient client;
        returnMessage loginResponse;
        /// <summary>
        /// stopActive picks the stop-sale branch of the definition tab and of the room-match
        /// button. stopId takes the RecId of the focused stop sale just before the definition tab
        /// opens, and becomes 0 again when the stop-sale tab is shown. contractId becomes 0 each
        /// time the contract tab is shown, before CalcDefinitionErrors runs.
        /// </summary>
        bool stopActive = false; int contractId = 0; int stopId = 0;
        List<BuyContractInfo> newContracts = new List<BuyContractInfo>();
        List<BuyContractInfo> importedContracts = new List<BuyContractInfo>();
        ReservationServiceDefination sourceDefinition;
        CrossDef crossDefinition = new CrossDef();
        List<DefinitionMatch> definitionMatches = new List<DefinitionMatch>();
        List<Contract> sourceContracts = new List<Contract>();
        /// <summary>
        /// Room types used by room matching. The room editor narrows them to one hotel, and the
        /// room-match grid turns a MatchingId into the Remark of the room with that RecId.
        /// </summary>
        List<HotelRoomType> targetHotelRooms = new List<HotelRoomType>();
        /// <summary>
        /// Filled once on load, and only when at least one integration user has a "Renlator" config.
        /// Otherwise they stay empty lists.
        /// </summary>
        List<int> sourceIds = new List<int>();
        /// <summary>
        /// Loaded in Load next to sourceIds and under the same condition, so it stays an empty list
        /// when no "Renlator" user exists.
        /// </summary>
        List<int> packetSourceIds = new List<int>();
        List<BuyPacketInfo> sourcePackets = new List<BuyPacketInfo>();
        List<DefinitionMatch> matches = new List<DefinitionMatch>();
        List<returnMessage> errorMessages = new List<returnMessage>();
        List<ResStopSale> sourceStopSales = new List<ResStopSale>();
        List<StopSaleInfo> newStopSales = new List<StopSaleInfo>();
        List<SubRegion> regionFilter = new List<SubRegion>();
        List<int> stopSourceIds = new List<int>();

        private IContainer components = null;
        private BarManager barManager1;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtb_Contract;
        private XtraTabPage xtb_Definition;
        private PanelControl panelControl1;
        private SimpleButton sb_Login;
        private SimpleButton sb_GetContract;
        private GridControl gc_SourceContract;
        private BindingSource bs_SourceContract;
        private GridView gcv_SourceContract;
        private GridColumn colRecId;
        private GridColumn colHotelId;
        private GridColumn colRemark;
        private GridColumn colCurrencyId;
        private GridColumn colContractDate;
        private GridColumn colContractDateEnd;
        private GridColumn colStayDateBegin;
        private GridColumn colStayDateEnd;
        private GridColumn colRecordDate;
        private GridColumn colUpdateDate;
        private GridColumn colBoardRemark;
        private BindingSource bs_SourceHotel;
        private BindingSource bs_SourceCurrency;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private GridView repositoryItemSearchLookUpEdit1View;
        private GridColumn colHotelName;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private GridView repositoryItemSearchLookUpEdit2View;
        private GridColumn colCurencyCode;
        private PanelControl panelControl4;
        private SplitterControl splitterControl1;
        private PanelControl panelControl3;
        private PanelControl panelControl2;
        private BindingSource bs_HotelMatch;
        private BindingSource bs_CurrencyMatch;
        private BindingSource bs_BoardMatch;
        private BindingSource bs_SeasonMatch;
        private BindingSource bs_RoomTypeMatch;
        private PanelControl panelControl9;
        private GridControl gc_BoardMatch;
        private GridView gcv_BoardMatch;
        private SplitterControl splitterControl4;
        private SplitterControl splitterControl3;
        private PanelControl panelControl8;
        private GridControl gc_SeasonMatch;
        private GridView gcv_SeasonMatch;
        private PanelControl panelControl7;
        private GridControl gc_CurrencyMatch;
        private GridView gcv_CurrencyMatch;
        private SplitterControl splitterControl2;
        private PanelControl panelControl6;
        private GridControl gc_RoomMatch;
        private GridView gcv_RoomMatch;
        private GridColumn colSourceText1;
        private GridColumn colMatchingId1;
        private GridColumn colMatchingParentId1;
        private PanelControl panelControl5;
        private GridControl gc_HotelMatch;
        private GridView gcv_HotelMatch;
        private GridColumn colSourceText;
        private GridColumn colMatchingId;
        private GridColumn colSourceText3;
        private GridColumn colMatchingId3;
        private GridColumn colSourceText4;
        private GridColumn colMatchingId4;
        private GridColumn colSourceText2;
        private GridColumn colMatchingId2;
        private BindingSource bs_Season;
        private BindingSource bs_Hotel;
        private BindingSource bs_Currency;
        private BindingSource bs_Board;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private GridView repositoryItemSearchLookUpEdit4View;
        private GridColumn colHotelName2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private GridView repositoryItemSearchLookUpEdit3View;
        private GridColumn colHotelName1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private GridView repositoryItemSearchLookUpEdit8View;
        private GridColumn colRemark2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private GridView repositoryItemSearchLookUpEdit9View;
        private GridColumn colRemark3;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private GridView repositoryItemSearchLookUpEdit7View;
        private GridColumn colCurrencyName;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private BindingSource bs_HotelRoomType;
        private GridView repositoryItemSearchLookUpEdit5View;
        private GridColumn colHotelId1;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private GridView repositoryItemSearchLookUpEdit6View;
        private GridColumn colRemark1;
        private SearchLookUpEdit sle_IntegrationUser;
        private GridView searchLookUpEdit1View;
        private BindingSource bs_IntegrationUser;
        private GridColumn colName;
        private SimpleButton sb_RoomMatch;
        private SimpleButton sb_CrossSave;
        private BarButtonItem bbi_DeleteSelected;
        private BarButtonItem bbi_RemoveNotMapped;
        private GridColumn colGroupRemark;
        private PopupMenu pm_Contract;
        private BarButtonItem barButtonItem1;
        private XtraTabPage xtb_Packets;
        private BindingSource bs_SourcePacket;
        private GridControl gc_SourcePacket;
        private GridView gcv_SourcePacket;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit10;
        private GridView gridView2;
        private GridColumn gridColumn3;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit11;
        private GridView gridView3;
        private GridColumn gridColumn6;
        private PanelControl panelControl10;
        private GridColumn colRecId1;
        private GridColumn colPacketTypeName;
        private GridColumn colPacketPercent;
        private GridColumn colAmount;
        private GridColumn colSalesDateBegin;
        private GridColumn colSalesDateEnd;
        private GridColumn colStayDateBegin1;
        private GridColumn colStayDateEnd1;
        private GridColumn colCheckinDateBegin;
        private GridColumn colCheckinDateEnd;
        private GridColumn colRecordDate1;
        private GridColumn colUpdateDate1;
        private GridColumn colGroupRemark1;
        private BarButtonItem bbi_EditContract;
        private PopupMenu pm_Packet;
        private BarButtonItem bbi_SavePacket;
        private BarButtonItem bbi_ContractCross;
        private XtraTabPage xtb_ImportedContracts;
        private GridControl gc_ImportedContracts;
        private BindingSource bs_ImportedContracts;
        private GridView gcv_ImportedContracts;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit12;
        private GridView gridView4;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn7;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit13;
        private GridView gridView5;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private BarButtonItem bbi_EditImportedContract;
        private PopupMenu pm_ImportedContracts;
        private BarButtonItem bbi_CreateSaleContract;
        private BarButtonItem bbi_EditSaleContract;
        private BarButtonItem bbi_ImportAll;
        private XtraTabPage xtb_StopSale;
        private GridControl gc_StopSale;
        private BindingSource bs_StopSaleSource;
        private GridView gv_StopSale;
        private GridColumn colHotelId2;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit16;
        private GridView repositoryItemSearchLookUpEdit16View;
        private GridColumn colBeginDate;
        private GridColumn colEndDate;
        private GridColumn colDeclareDate;
        private GridColumn colRoomRemark;
        private GridColumn colIsCheckinStop;
        private GridColumn colIsFreeSale;
        private GridColumn colRemark4;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit14;
        private GridView gridView6;
        private GridColumn gridColumn18;
        private RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit15;
        private GridView gridView7;
        private GridColumn gridColumn21;
        private PanelControl panelControl11;
        private SimpleButton sb_GetStops;
        private GridColumn colBoardRemark1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private PopupMenu pm_Stop;
        private BarButtonItem barButtonItem2;
        private GridColumn colGroupRemark2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BindingSource SubregionSource;
        private SearchLookUpEdit sle_subregion;
        private GridView gridView21;
        private GridColumn gridColumn17;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;

        /// <summary>
        /// Binds the shared lookup lists from BelteTixMain in the constructor, right after
        /// InitializeComponent creates the binding sources. They are already bound before Load and
        /// before any matching tab is shown.
        /// </summary>
        public ImportContractForm()
        {
            InitializeComponent();
            bs_Board.DataSource = BelteTixMain.BoardList;
            bs_Currency.DataSource = BelteTixMain.currencyList;
            bs_Hotel.DataSource = BelteTixMain.hotelList;
            bs_Season.DataSource = BelteTixMain.SeasonList;
            SubregionSource.DataSource = BelteTixMain.SubregionList;
        }

        /// <summary>
        /// Localizes the form and restores the source-contract grid layout. It then either disables
        /// login or fills the user list and the source id lists, depending on whether any
        /// integration user has a "Renlator" config.
        /// </summary>
        private void ImportContractForm_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, Name);
            // The layout is stored under the form Name. FormClosing saves it under the same key,
            // so the two calls must keep using the same name and grid.
            BelteTixMain.loadGrid(Name, gc_SourceContract);
            // Without any user that has a "Renlator" config, login stays disabled and the source id
            // lists are never loaded.
            if (!BelteTixMain.IntegrationUsers.Any(p => p.IntegrationServiceConfigs.Any(x => x.Name == "Renlator")))
            {
                // The message text is passed through kelimeKontrol with the form Name before it is
                // shown.
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Entegrasyon tanımları eksik", false));
                sb_Login.Enabled = false;
            }
            else
            {
                // Only users with a "Renlator" config are offered. The same filter as the check
                // above keeps the list and the guard consistent.
                bs_IntegrationUser.DataSource = BelteTixMain.IntegrationUsers.Where(p => p.IntegrationServiceConfigs.Any(x => x.Name == "Renlator")).ToList();
                // Both id lists are fetched once per form load through the shared rClient. Source
                // ids added on the service later are not seen until the form is opened again.
                sourceIds = BelteTixMain.rClient.GetContractSourceIds();
                packetSourceIds = BelteTixMain.rClient.GetPacketSourceIds();
            }
        }


        /// <summary>
        /// Login itself is run by Login(). This handler only forwards the click.
        /// </summary>
        private void sb_Login_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void sb_GetContract_Click(object sender, EventArgs e)
        {
            // The false argument is passed straight to GetContracts.
            GetContracts(false);
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveStopSale();
        }

        private void ImportContractForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the source-contract grid layout under the form Name, pairing with loadGrid in
            // Load.
            BelteTixMain.saveGrid(Name, gc_SourceContract);
        }

        private void gcv_HotelMatch_KeyDown(object sender, KeyEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Copying only runs when no cell editor is open, so Ctrl+C inside an editor still
            // copies the editor's text. Setting Handled stops the grid from handling the keystroke
            // itself after the selected values are put on the clipboard.
            if (e.Control && e.KeyCode == Keys.C && !view.IsEditing)
            {
                string st = GetSelectedValues(view);
                Clipboard.SetDataObject(st);
                e.Handled = true;
            }
        }

        private void gcv_SourceContract_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Rows whose SourceId is above zero turn light green, and rows whose IntegrationStatus
            // is not 1 turn light salmon. The salmon check runs second, so it wins when both hold.
            // For example, SourceId 5 with status 0 draws salmon, and SourceId 5 with status 1
            // draws green. A null row, such as a group row, keeps its default colour.
            BuyContractInfo cInfo = (BuyContractInfo)gcv_SourceContract.GetRow(e.RowHandle);
            if (cInfo != null)
            {
                if (cInfo.SourceId > 0)
                    e.Appearance.BackColor = Color.LightGreen;
                if (cInfo.IntegrationStatus != 1)
                    e.Appearance.BackColor = Color.LightSalmon;
            }
        }

        private void gv_StopSale_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Same colouring rule as the source contract grid, applied to stop sale rows: salmon
            // overrides green when IntegrationStatus is not 1.
            StopSaleInfo cInfo = (StopSaleInfo)gv_StopSale.GetRow(e.RowHandle);
            if (cInfo != null)
            {
                if (cInfo.SourceId > 0)
                    e.Appearance.BackColor = Color.LightGreen;
                if (cInfo.IntegrationStatus != 1)
                    e.Appearance.BackColor = Color.LightSalmon;
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Hands the focused stop sale to the definition tab through stopId. Without a focused
            // row nothing changes and the tab stays put.
            StopSaleInfo cInfo = (StopSaleInfo)gv_StopSale.GetFocusedRow();
            if (cInfo == null) return;
            stopId = cInfo.RecId;
            // Switching the page raises SelectedPageChanged, so the definition tab's match
            // monitoring runs with the stopId just set.
            xtraTabControl1.SelectedTabPage = xtb_Definition;
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Both bar buttons are disabled first and re-enabled only on the contract and
            // stop-sale tabs. Every other tab leaves them off.
            bbi_DeleteSelected.Enabled = false;
            bbi_RemoveNotMapped.Enabled = false;
            if (xtraTabControl1.SelectedTabPage == xtb_Contract)
            {
                bbi_DeleteSelected.Enabled = true;
                bbi_RemoveNotMapped.Enabled = true;
                contractId = 0;
                // Error recalculation runs each time the contract tab is shown, after contractId
                // has been reset.
                CalcDefinitionErrors();
            }
            if (xtraTabControl1.SelectedTabPage == xtb_StopSale)
            {
                bbi_DeleteSelected.Enabled = true;
                bbi_RemoveNotMapped.Enabled = true;
                stopId = 0;
                // Same pattern for stop sales: stopId is cleared before CalcStopDefinitionErrors
                // runs.
                CalcStopDefinitionErrors();
            }
            if (xtraTabControl1.SelectedTabPage == xtb_Definition)
            {
                // The same stopActive flag also drives sb_RoomMatch_Click, so both places show the
                // same kind of matches.
                if (stopActive)
                    MonitorStopMatches();
                else
                    MonitorMatches();
            }
            if (xtraTabControl1.SelectedTabPage == xtb_Packets)
            {
                MonitorPackets();
            }
            if (xtraTabControl1.SelectedTabPage == xtb_ImportedContracts)
            {
                MonitorImportedContracts();
            }
        }

        private void sle_IntegrationUser_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The two tabs are turned off before the id is read, so a cleared selection or a
                // thrown exception leaves them off. Convert.ToInt32 returns 0 for a null
                // EditValue, which falls through without enabling them. Any exception is swallowed
                // by the empty catch.
                xtb_ImportedContracts.PageEnabled = false;
                xtb_StopSale.PageEnabled = false;
                int ioId = Convert.ToInt32(sle_IntegrationUser.EditValue);
                if (ioId > 0)
                {
                    SetIntegrationUser(ioId);
                    // After each successful user switch the contract and stop fetch buttons are
                    // turned off, while the two dependent tabs are turned back on.
                    sb_GetContract.Enabled = false;
                    sb_GetStops.Enabled = false;
                    xtb_ImportedContracts.PageEnabled = true;
                    xtb_StopSale.PageEnabled = true;
                }
            }
            catch { }
        }

        private void sb_RoomMatch_Click(object sender, EventArgs e)
        {
            // Branches on stopActive the same way as the definition tab, so room matching follows
            // the active flow.
            if (stopActive)
                EnableStopRoomMatch();
            else
                EnableRoomMatch();
        }

        private void gcv_HotelMatch_ShowingEditor(object sender, CancelEventArgs e)
        {

        }

        private void gcv_CurrencyMatch_ShowingEditor(object sender, CancelEventArgs e)
        {

        }

        private void gcv_BoardMatch_ShowingEditor(object sender, CancelEventArgs e)
        {

        }

        private void gcv_RoomMatch_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The room lookup is rebuilt each time an editor opens on a row not yet matched. It
            // holds only the rooms whose HotelId equals that row's MatchingParentId; for example,
            // MatchingParentId 12 offers only rooms of hotel 12. Already matched rows and a null
            // focused row leave the lookup's data source as it was.
            DefinitionMatch match = (DefinitionMatch)gcv_RoomMatch.GetFocusedRow();
            if (match != null)
            {
                if (!match.MatchedAlready)
                {
                    bs_HotelRoomType.DataSource = targetHotelRooms.Where(p => p.HotelId == match.MatchingParentId).ToList();
                }
            }
        }

        private void gcv_SeasonMatch_ShowingEditor(object sender, CancelEventArgs e)
        {

        }

        private void sb_CrossSave_Click(object sender, EventArgs e)
        {
            // Saving the cross definitions is done by SaveCross(). This handler only forwards the
            // click.
            SaveCross();
        }

        private void bbi_DeleteSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RemoveSelecteds();
        }

        private void gcv_RoomMatch_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Only the matching-id column is redrawn. Its integer value is looked up in
            // targetHotelRooms and shown as that room's Remark. A null cell converts to 0, and an
            // id with no matching room leaves the display text null.
            if (e.Column == colMatchingId1)
            {
                int id = Convert.ToInt32(e.CellValue);
                e.DisplayText = targetHotelRooms.Where(p => p.RecId == id).Select(s => s.Remark).FirstOrDefault();
            }
        }

        private void bbi_RemoveNotMapped_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Removal of unmapped rows is done by RemoveNotMappeds(). This handler only forwards
            // the click.
            RemoveNotMappeds();
        }

        private void gcv_SourceContract_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null) return;
            // Hit info tells whether the click landed on a row. Headers and empty space fail
            // InRow, so no menu appears there.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                // The clicked row is focused before the popup opens, so commands that read the
                // focused row act on the row under the cursor rather than on the one focused
                // before.
                view.FocusedRowHandle = hi.RowHandle;
                pm_Contract.ShowPopup(Control.MousePosition);
            }
        }
    }
}
