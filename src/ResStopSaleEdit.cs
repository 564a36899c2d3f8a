/*
 * Runs the modal editor for one stop-sale record. The constructor builds checkable view lists of
 * operators, markets, price groups and adult types from the shared lists in BelteTixMain and binds
 * them to the grids. Show then takes a mode and either creates a blank ResStopSale or fetches the
 * record by id through the web API client, binds it to the form and opens the dialog. For a
 * fetched record, that hotel's board list replaces the board choices. View mode makes the form
 * read-only, and copy mode keeps the fetched data but zeroes the ids and marks the record and its
 * child rows as new, so a save creates a separate record.
 */
namespace BelteTix
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid;
    using DevExpress.XtraTab;
    using System;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BelteTix.Data;
    using System.Linq;
    using BelteTix.WebApiClient;
    using DevExpress.Utils;

    public partial class ResStopSaleEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used as the key for the authority lookup and the label captions. The caption lookups in
        /// Show match the literal "StopSale" on their own, so renaming this does not move them.
        /// </summary>
        private string formName = "StopSale";

        private CodeCaptioner oTool = new CodeCaptioner();

        /// <summary>
        /// The record being edited. Show assigns it, and every binding and the PropertyChanged
        /// subscription point at this instance, so it must be set before bindingSource1 is bound.
        /// </summary>
        ResStopSale oSale;
        List<HotelRoomType> RoomList = new List<HotelRoomType>();
        /// <summary>
        /// opView and haricView hold the same operators as separate objects. Each list is bound to
        /// its own source, so a check set in one grid does not appear in the other.
        /// </summary>
        List<OperatorView> opView = new List<OperatorView>();
        List<OperatorView> haricView = new List<OperatorView>();
        List<OperatorView> usedOperator = new List<OperatorView>();
        List<PacketOperatorList> oOperatorList = new List<PacketOperatorList>();
        List<OperatorView> marketView = new List<OperatorView>();
        List<OperatorView> operatorGroupView = new List<OperatorView>();
        List<Board> hotelBoards = new List<Board>();
        /// <summary>
        /// Adult-type choices for the accommodation popup grid. It is filled once in the
        /// constructor and attached to gridControl12 on each call to Show.
        /// </summary>
        List<RoomTypeHotelForStop> accomodationselection = new List<RoomTypeHotelForStop>();
        /// <summary>
        /// Board choices. In new mode they come from the global board list, and otherwise from the
        /// boards returned for the record's hotel.
        /// </summary>
        List<OperatorView> boardView = new List<OperatorView>();
        List<RoomTypeHotelForStop> oRoomList = new List<RoomTypeHotelForStop>();
        List<BelteTix.Data.FormGroup> oFormGrp = new List<BelteTix.Data.FormGroup>();

        /// <summary>
        /// Designer container. It holds the components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BarManager barManager1;
        private Bar bar3;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BindingSource bindingSource1;
        private BindingSource authorityBindingSource;
        private BindingSource codeCaptionBindingSource1;
        private BindingSource codeDefaultsBindingSource;
        private BindingSource codeCaptionBindingSource;
        private BindingSource codeDefaultsBindingSource1;
        private BindingSource codeCaptionBindingSource2;
        private BindingSource codeDefaultsBindingSource2;
        private LabelControl labelControl8;
        private TextEdit code1TextEdit;
        private LabelControl labelControl9;
        private TextEdit code2TextEdit;
        private LabelControl labelControl10;
        private TextEdit code3TextEdit;
        private GridLookUpEdit code1LookUpEdit;
        private GridView gridLookUpEdit1View;
        private GridColumn colRemark;
        private GridColumn colCode;
        private GridLookUpEdit code2LookUpEdit;
        private GridView gridView1;
        private GridColumn colRemark1;
        private GridColumn colCode1;
        private LookUpEdit yetkiKoduLookUpEdit;
        private GridLookUpEdit code3LookUpEdit;
        private GridView gridView2;
        private GridColumn colRemark2;
        private GridColumn colCode2;
        private LabelControl labelControl11;
        private BindingSource hotelBindingSource;
        private LabelControl labelControl6;
        private SearchLookUpEdit hotelSearchLookUpEdit;
        private GridView gridView3;
        private GridColumn colHotelCode;
        private GridColumn colHotelName;
        private LabelControl labelControl1;
        private DateEdit dateEdit1;
        private LabelControl labelControl15;
        private DateEdit endDateEdit;
        private LabelControl labelControl16;
        private DateEdit beginDateEdit;
        private GroupControl groupControl3;
        private GroupControl groupControl1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private GroupControl grpArac;
        private GridControl gridControl2;
        private GridView gridView5;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private RepositoryItemCalcEdit repositoryItemCalcEdit3;
        private RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private XtraTabControl xtraTabControl3;
        private XtraTabPage xtraTabPage9;
        private GroupControl groupControl4;
        private GridControl gridControl10;
        private GridView gridView20;
        private GridColumn gridColumn21;
        private RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private GridColumn gridColumn24;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private GridColumn gridColumn25;
        private GroupControl groupControl11;
        private GridControl gridControl9;
        private GridView gridView19;
        private GridColumn gridColumn20;
        private RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private GridColumn colRecId4;
        private GridColumn colMarketId1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private GridColumn colGroupId;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private GridColumn colCode5;
        private GroupControl groupControl5;
        private GridControl gridControl17;
        private GridView gridView27;
        private GridColumn gridColumn45;
        private RepositoryItemCheckEdit repositoryItemCheckEdit19;
        private GridColumn gridColumn49;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private GroupControl groupControl6;
        private GridControl gridControl16;
        private GridView gridView9;
        private GridColumn gridColumn44;
        private RepositoryItemCheckEdit repositoryItemCheckEdit18;
        private GridColumn gridColumn46;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private XtraTabPage xtraTabPage10;
        private SplitContainerControl splitContainerControl7;
        private SimpleButton simpleButton25;
        private GridControl gridControl11;
        private GridView gridView21;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private GridColumn gridColumn29;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private GridColumn gridColumn30;
        private MemoEdit memoEdit3;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BindingSource adultTypeBindingSource;
        private BindingSource operatorViewBindingSource;
        private BindingSource MarketViewSource;
        private BindingSource bindingSource3;
        private BindingSource GroupViewSource;
        private BindingSource haricSource;
        private BindingSource marketBindingSource;
        private BindingSource SpoOperatorSource;
        private PanelControl panelControl1;
        private LabelControl labelControl3;
        private LookUpEdit lookUpEdit1;
        private BindingSource FormGroupSource;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private PopupMenu popupMenu1;
        private GroupControl groupControl2;
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit3;
        private PopupContainerControl popupContainerControl4;
        private GridControl gridControl12;
        private GridView gridView22;
        private GridColumn gridColumn26;
        private RepositoryItemCheckEdit repositoryItemCheckEdit10;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private CheckEdit checkEdit4;
        private LabelControl lblMinStay;
        private CalcEdit calcMinStay;
        private CalcEdit calcEdit2;
        private CalcEdit calcEdit1;
        private LabelControl labelControl4;
        private LabelControl labelControl2;
        private GroupControl groupControl7;
        private GridControl gridControl1;
        private GridView gridView4;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private RepositoryItemCalcEdit repositoryItemCalcEdit6;
        private RepositoryItemCalcEdit repositoryItemCalcEdit7;
        private RepositoryItemCalcEdit repositoryItemCalcEdit8;
        private RepositoryItemCalcEdit repositoryItemCalcEdit9;
        private RepositoryItemCalcEdit repositoryItemCalcEdit10;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private CheckEdit checkEdit5;
        private BindingSource BoardViewBindingSource;
        private GridColumn colCheck;
        private GridColumn colCode3;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private GridColumn gridColumn1;

        public ResStopSaleEdit()
        {
            // Must run first, because every binding source assigned below is created here.
            InitializeComponent();
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            // The same authority list is read again in Show to pick the default Authority of a new
            // record.
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            // Every operator in the global list gets an unchecked row in both operator views. A
            // null market or group id becomes 0 through GetValueOrDefault.
            foreach (BelteTix.Data.Operator op in BelteTixMain.operatorList)
            {
                opView.Add(new OperatorView { Check = false, Code = op.OperatorCode, RecId = op.RecId, MarketId = op.MarketId.GetValueOrDefault(), GroupId = op.OperatorGroupId.GetValueOrDefault() });
                haricView.Add(new OperatorView { Check = false, Code = op.OperatorCode, RecId = op.RecId, MarketId = op.MarketId.GetValueOrDefault(), GroupId = op.OperatorGroupId.GetValueOrDefault() });
            }
            // Each market row reuses the market's RecId as both RecId and MarketId. For example, a
            // market with RecId 5 becomes a row with RecId 5 and MarketId 5, with Code taken from
            // the market.
            BelteTixMain.MarketList.ForEach((Market r) => marketView.Add(new OperatorView { Check = false, Code = r.Code, MarketId = r.RecId, RecId = r.RecId }));
            // Price-group rows copy the group's RecId into GroupId in the same way. No Check value
            // is set, so the default of the type applies.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => operatorGroupView.Add(new OperatorView { RecId = r.RecId, Code = r.Code, GroupId = r.RecId }));
            operatorViewBindingSource.DataSource = opView;
            haricSource.DataSource = haricView;
            MarketViewSource.DataSource = marketView;
            GroupViewSource.DataSource = operatorGroupView;
            bindingSource3.DataSource = BelteTixMain.OperatorPriceGroupList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            // In these rows RecId carries the adult count, not a record id. An adult type with
            // Adults 2 becomes a row with RecId 2 and its Remark as RoomRemark.
            BelteTixMain.AdultTypeList.ForEach((AdultType r) => accomodationselection.Add(new RoomTypeHotelForStop { Check = false, RecId = r.Adults, RoomRemark = r.Remark }));
        }

        #region Public_Fonksiyonlar

        /// <summary>
        /// Holds whatever object opened this form. Show stores its third argument here, and the
        /// form itself only passes it through.
        /// </summary>
        private object acanForm = null;
        public object AcanForm
        {
            get { return acanForm; }
            set { acanForm = value; }
        }
        /// <summary>
        /// The mode passed to Show, kept for the form's lifetime.
        /// </summary>
        private islemTipi islem;


        /// <summary>
        /// iIslem chooses the mode. recId is used only outside new mode, where it names the record
        /// to fetch. The call blocks until the dialog closes, because it ends in ShowDialog.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, object form)
        {
            islem = iIslem;
            AcanForm = form;
            gridControl12.DataSource = accomodationselection;
            // New mode builds an empty record whose child lists are non-null. The copy-mode null
            // checks below therefore never skip anything for a new record.
            if (islem == islemTipi.Yeni)
            {
                oSale = new ResStopSale();
                oSale.StopSaleRooms = new List<StopSaleRoom>();
                oSale.StopSaleOperators = new List<StopSaleOperator>();
                oSale.StopSaleMarkets = new List<StopSaleMarket>();
                oSale.StopSaleOperatorDifs = new List<StopSaleOperatorDif>();
                oSale.StopSaleOperatorLists = new List<StopSaleOperatorList>();
                oSale.StopSaleOperators = new List<StopSaleOperator>();
                oSale.StopSaleOpGroups = new List<StopSaleOpGroup>();
                oSale.StopSaleBoards = new List<StopSaleBoard>();
                // Defaults for a new record: it is declared today and every numeric flag and count
                // starts at 0.
                oSale.DeclareDate = DateTime.Today;
                oSale.Active = 0;
                oSale.StopType = 0;
                oSale.RecordSource = 0;
                oSale.SaleRoomNumber = 0;
                oSale.RoomNumber = 0;
                // Authority is set to the first authority entry for this form. If the user has
                // none, it keeps its default value.
                if (BelteTixMain.yetki(formName).Any()) oSale.Authority = BelteTixMain.yetki(formName)[0].RecId;
                // A new record has no hotel yet, so every board in the global list is offered.
                foreach (Board b in BelteTixMain.BoardList)
                {
                    boardView.Add(new OperatorView { Check = false, Code = b.Code, RecId = b.RecId });
                }
                BoardViewBindingSource.DataSource = boardView;
            }
            else
            {
                // Edit, view and copy modes all load the stored record from the web API client.
                oSale = BelteTixMain.rClient.GetStopSale(recId);
                // The hotel id and begin date select which boards are offered. A missing hotel id
                // becomes 0 and a missing begin date falls back to today.
                hotelBoards = BelteTixMain.rClient.GetHotelBoardList(oSale.HotelId.GetValueOrDefault(), oSale.BeginDate ?? DateTime.Today);
                // The list is cleared only when the hotel returns boards. If none come back,
                // boardView keeps its current contents, which are empty on the first call.
                if (hotelBoards.Any()) boardView.Clear();
                foreach (Board b in hotelBoards)
                {
                    boardView.Add(new OperatorView { Check = false, Code = b.Code, RecId = b.RecId });
                }
                BoardViewBindingSource.DataSource = boardView;
            }
            // View mode locks the editors, and barButtonItem1 is disabled along with them.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
            }
            adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList;
            // Subscribed before bindingSource1 receives the record, so edits made through the
            // bound editors reach the handler.
            oSale.PropertyChanged += new PropertyChangedEventHandler(oSale_PropertyChanged);
            bindingSource1.DataSource = oSale;
            // Each of the three code fields looks up its caption entry by code name and the
            // StopSale table. Its CodeDefaults list then decides which editor the field uses.
            var code1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == "StopSale").FirstOrDefault();
            var code2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "StopSale").FirstOrDefault();
            var code3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "StopSale").FirstOrDefault();
            // Called after bindingSource1 is bound, so it sees the loaded record.
            OperatorBilgisi();
            // A code with predefined values is edited through the lookup, filled from those
            // defaults. The text edit is hidden and loses its bindings so that only one control
            // writes the field.
            if (code1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = code1.CodeDefaults;
            }
            else
            {
                // Without predefined values the free-text box is used instead. The lookup is
                // unbound and hidden for the same single-writer reason.
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            // Same choice as for Code1, applied to Code2 with the second defaults binding source.
            if (code2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = code2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            // Same choice again for Code3, using the third defaults binding source.
            if (code3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = code3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }
            // The three labels are passed in Code1, Code2, Code3 order together with the form name
            // for caption updates.
            List<LabelControl> ctrls = new List<LabelControl>();
            ctrls.Add(labelControl8);
            ctrls.Add(labelControl9);
            ctrls.Add(labelControl10);
            oTool.UpdateLabel(ctrls, formName);
            // Copy mode runs after binding, so the bound controls keep showing the fetched values
            // while the record is turned into a new one.
            if (iIslem == islemTipi.Kopyala)
            {
                oSale.State = State.New;
                // RecId 0 together with State.New makes a later save create a record instead of
                // updating the source one.
                oSale.RecId = 0;

                // Each child collection gets the same reset, with every row set to RecId 0 and
                // State.New. A collection is skipped when the fetched record left it null.
                if (oSale.StopSaleMarkets != null)
                {
                    oSale.StopSaleMarkets.ForEach(p => p.RecId = 0);
                    oSale.StopSaleMarkets.ForEach(p => p.State = State.New);
                }
                if (oSale.StopSaleOperatorDifs != null)
                {
                    oSale.StopSaleOperatorDifs.ForEach(p => p.RecId = 0);
                    oSale.StopSaleOperatorDifs.ForEach(p => p.State = State.New);
                }
                // The operator-list rows are reset the same way, so none of them still points at
                // the source record.
                if (oSale.StopSaleOperatorLists != null)
                {
                    oSale.StopSaleOperatorLists.ForEach(p => p.RecId = 0);
                    oSale.StopSaleOperatorLists.ForEach(p => p.State = State.New);
                }
                if (oSale.StopSaleOperators != null)
                {
                    oSale.StopSaleOperators.ForEach(p => p.RecId = 0);
                    oSale.StopSaleOperators.ForEach(p => p.State = State.New);
                }
                if (oSale.StopSaleOpGroups != null)
                {
                    oSale.StopSaleOpGroups.ForEach(p => p.RecId = 0);
                    oSale.StopSaleOpGroups.ForEach(p => p.State = State.New);
                }
                // The room rows are reset in the same way.
                if (oSale.StopSaleRooms != null)
                {
                    oSale.StopSaleRooms.ForEach(p => p.RecId = 0);
                    oSale.StopSaleRooms.ForEach(p => p.State = State.New);
                }
                // The board rows are the last collection reset before the update fields are
                // cleared.
                if (oSale.StopSaleBoards != null)
                {
                    oSale.StopSaleBoards.ForEach(p => p.RecId = 0);
                    oSale.StopSaleBoards.ForEach(p => p.State = State.New);
                }
                // The copy starts with no update history: the update date is cleared and the
                // update user is set to an empty string.
                oSale.UpdateDate = null;
                oSale.UpdateUser = "";
            }
            // The dialog opens only after the record, its bindings and the mode-specific changes
            // are all in place.
            ShowDialog();
        }

        #endregion

    }
}
