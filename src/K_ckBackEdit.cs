/*
 * Edits a Packet in a DevExpress form. The constructor binds the shared BelteTixMain lookup lists
 * and turns operators, excluded operators, child markets and price groups into OperatorView rows
 * for the grids. oClient_UpdatePacketCompleted takes the result of a save: on an error it shows
 * the message, and on success it either finishes the edit or, when CiftKay is set, only resets
 * stKB and keeps the form open. Finishing stores the returned RecId in oKb, opens
 * PacketCombineList for a new packet, hands oKb to the opening form and closes. oKb, stKB, islem,
 * CiftKay and acanForm must be set before that callback runs.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix{
    public partial class KıckBackEdit : DevExpress.XtraEditors.XtraForm
    {
        private Packet OrjKB;
        /// <summary>
        /// Packet whose State is reset to Unchanged when a save succeeds with CiftKay set; the form
        /// stays open in that case.
        /// </summary>
        private Packet stKB;
        private List<HotelRoomType> contractRoomTypeList;
        private int _contractID = 0;
        /// <summary>
        /// Opening form, checked by exact runtime type (ContractList, ContractEdit or PacketList)
        /// after a successful save so it can be passed the saved packet. It must not be null when a
        /// save succeeds with CiftKay false, because GetType is called on it.
        /// </summary>
        public object acanForm;
        /// <summary>
        /// Only islemTipi.Yeni changes the success path: it makes the callback open
        /// PacketCombineList for the saved packet.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Packet that a successful save updates. It receives the RecId from the result, is passed
        /// to PacketCombineList and the opening form, and is then marked Unchanged.
        /// </summary>
        private Packet oKb;

        /// <summary>
        /// Copied onto PacketCombineList, together with ActivePackets and PacketBindingStyle, when
        /// a new packet has been saved.
        /// </summary>
        public int SeasonId { get; set; }
        public bool ActivePackets { get; set; }
        /// <summary>
        /// Key under which this form's authority list is requested from BelteTixMain.yetki.
        /// </summary>
        string formName = "KB";
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// The constructor fetches this list with formName and binds the same instance to
        /// authorityBindingSource.
        /// </summary>
        List<Authority> yetki = new List<Authority>();
        private DateTime dtContractBegin;
        private DateTime dtContractEnd;

        /// <summary>
        /// When true, a successful save resets stKB and sets this flag back to false instead of
        /// closing the form, so it covers one save at a time.
        /// </summary>
        public bool CiftKay = false;
        public short FrmType = 0;
        private DataTable tblFiyatlar;
        private List<OperatorPriceGroup> oGrup = new List<OperatorPriceGroup>();
        private List<Combination> oCombineList = new List<Combination>();
        private List<PacketOperatorList> oOperatorList = new List<PacketOperatorList>();
        private List<OperatorView> roomView = new List<OperatorView>();
        private List<OperatorView> opView = new List<OperatorView>();
        /// <summary>
        /// Built from a separate rClient call, while opView is built from
        /// BelteTixMain.operatorList; both use the same OperatorView mapping.
        /// </summary>
        private List<OperatorView> haricView = new List<OperatorView>();
        private List<OperatorView> usedOperator = new List<OperatorView>();
        /// <summary>
        /// Holds only markets whose ParentId is above 0.
        /// </summary>
        private List<OperatorView> marketView = new List<OperatorView>();
        private List<Operator> haricOps = new List<Operator>();
        /// <summary>
        /// One row per price group, with RecId and GroupId both set to the group's RecId.
        /// </summary>
        private List<OperatorView> operatorGroupView = new List<OperatorView>();
        private List<int> usedContractBoard = new List<int>();
        private List<int> oBoardCost = new List<int>();
        private bool isTabChanged = false;
        private bool xcheck = true;
        private List<FormGroup> oFormGrp = new List<FormGroup>();
        private string grdName = string.Empty;

        private IContainer components = null;
        private BarManager barManager1;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private TextEdit textEdit2;
        private LabelControl labelControl29;
        private TextEdit code3TextEdit;
        private LabelControl labelControl3;
        private TextEdit code2TextEdit;
        private LabelControl labelControl2;
        private TextEdit code1TextEdit;
        private LabelControl labelControl1;
        private BindingSource codeCaptionBindingSource2;
        private BindingSource codeDefaultsBindingSource1;
        private BindingSource codeCaptionBindingSource1;
        private BindingSource codeDefaultsBindingSource;
        private BindingSource codeCaptionBindingSource;
        private GridLookUpEdit code1LookUpEdit;
        private GridView gridLookUpEdit1View;
        private GridLookUpEdit code3LookUpEdit;
        private GridView gridView2;
        private GridLookUpEdit code2LookUpEdit;
        private GridView gridView1;
        private GridColumn colRemark;
        private GridColumn colCode;
        private GridColumn colRemark2;
        private GridColumn colCode2;
        private GridColumn colRemark1;
        private GridColumn colCode1;
        private LookUpEdit yetkiKoduLookUpEdit;
        private LabelControl labelControl8;
        private BindingSource authorityBindingSource;
        private BindingSource marketBindingSource;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private BindingSource roomTypeBindingSource;
        private DateEdit dtStyEnd;
        private LabelControl labelControl16;
        private DateEdit dtStyBeg;
        private BindingSource spoRoomTypesBindingSource;
        private GroupControl groupControl2;
        private LabelControl labelControl9;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl28;
        private GroupControl groupControl4;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private DateEdit dtSaleEnd;
        private DateEdit dtSaleBeg;
        private DateEdit dtCheckEnd;
        private DateEdit dtCheckBeg;
        private GroupControl groupControl6;
        private LabelControl labelControl14;
        private GroupControl groupControl7;
        private BindingSource codeDefaultsBindingSource2;
        private MemoEdit memoEdit1;
        private LabelControl labelControl18;
        private GroupControl groupControl8;
        private GroupControl groupControl9;
        private BindingSource kbBindingSource;
        private SpinEdit spinEdit1;
        private CalcEdit clEbAmount;
        private DateEdit dateEdit8;
        private CalcEdit calcEdit2;
        private CalcEdit calcEdit1;
        private CheckEdit checkEdit1;
        private BindingSource operatorBindingSource;
        private BindingSource bindingSource3;
        private GroupControl groupControl3;
        private RadioGroup radioGroup5;
        private GroupControl groupControl5;
        private RadioGroup radioGroup2;
        private RadioGroup radioGroup3;
        private BarButtonItem barButtonItem3;
        private XtraTabControl xtraTabControl2;
        private XtraTabPage xtraTabPage3;
        private XtraTabPage xtraTabPage4;
        private BindingSource SpoOperatorSource;
        private BindingSource haricSource;
        private BindingSource operatorViewBindingSource;
        private GroupControl groupControl1;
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
        private GridControl gridControl11;
        private GridView gridView21;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private GridColumn gridColumn29;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private GridColumn gridColumn30;
        private RepositoryItemCheckEdit repositoryItemCheckEdit9;
        private XtraTabPage tabOperator;
        private BindingSource GroupViewSource;
        private BindingSource MarketViewSource;
        private GridControl gridControl17;
        private GridView gridView27;
        private GridColumn gridColumn45;
        private RepositoryItemCheckEdit repositoryItemCheckEdit19;
        private GridColumn gridColumn49;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private CheckEdit checkEdit2;
        private BindingSource bindingSource1;
        private LabelControl labelControl4;
        private GridLookUpEdit gridLookUpEdit1;
        private GridView gridView6;
        private GridColumn colRemark3;
        private GroupControl groupControl12;
        private CheckedListBoxControl checkedListBoxControl1;
        private BindingSource FormGroupSource;
        private PanelControl panelControl1;
        private LookUpEdit lookUpEdit1;
        private LabelControl labelControl5;
        private LabelControl labelControl10;
        private DateEdit dateEdit3;
        private TextEdit textEdit1;
        private LabelControl labelControl13;
        private BindingSource KontenjanSource;
        private LabelControl labelControl38;
        private LookUpEdit lookUpEdit6;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private PopupMenu popupMenu2;
        private CheckEdit checkEdit26;
        private GroupControl groupControl13;
        private MemoEdit memoEdit2;
        private GroupControl groupControl10;
        private BindingSource roomViewBS;
        private GridControl gridControl1;
        private GridView gridView3;
        private GridColumn gridColumn1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn5;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridControl gridControl16;
        private GridView gridView9;
        private GridColumn gridColumn44;
        private RepositoryItemCheckEdit repositoryItemCheckEdit18;
        private GridColumn gridColumn46;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private GridColumn gridColumn139;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private GridColumn colNationality;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private BindingSource countryBindingSource;
        private GridColumn gridColumn3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;

        /// <summary>
        /// Binds every lookup list before the form is shown. The shared lists come from
        /// BelteTixMain, the excluded-operator list from rClient.
        /// </summary>
        public KıckBackEdit()
        {
            // InitializeComponent must run first, because it creates the binding sources that the
            // following lines assign.
            InitializeComponent();
           

            countryBindingSource.DataSource = BelteTixMain.CountryList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            // The chained assignment stores the list in yetki and binds the same reference, so
            // both read the same entries.
            authorityBindingSource.DataSource = this.yetki = BelteTixMain.yetki(this.formName);
            roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;

            this.oGrup = BelteTixMain.OperatorPriceGroupList;
            this.bindingSource3.DataSource = this.oGrup;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            // This list comes from a client call made each time the form is constructed, not from
            // the shared BelteTixMain lists. haricView can therefore differ from opView.
            haricOps = BelteTixMain.rClient.GetOperatorlist();
            
            // Each operator maps to an unchecked row. A null MarketId, OperatorGroupId or
            // CountryId becomes 0 through GetValueOrDefault, so an operator with no country gets
            // Nationality 0.
            foreach (var sp in haricOps)
            {
                haricView.Add(new OperatorView()
                {
                    Check = false,
                    Code = sp.OperatorCode,
                    RecId = sp.RecId,
                    MarketId = sp.MarketId.GetValueOrDefault(),
                    GroupId = sp.OperatorGroupId.GetValueOrDefault(),
                    Nationality = sp.CountryId.GetValueOrDefault()
                });
            }

            // Same mapping as the loop above, but over the shared BelteTixMain operator list.
            foreach (var sp in BelteTixMain.operatorList)
            {
                opView.Add(new OperatorView()
                {
                    Check = false,
                    Code = sp.OperatorCode,
                    RecId = sp.RecId,
                    MarketId = sp.MarketId.GetValueOrDefault(),
                    GroupId = sp.OperatorGroupId.GetValueOrDefault(),
                    Nationality = sp.CountryId.GetValueOrDefault()
                });
            }
            

            // Top-level markets (ParentId 0 or below) are left out. Each kept market uses its
            // RecId as both RecId and MarketId; for example, market 7 with parent 2 becomes RecId
            // 7, MarketId 7, ParentId 2.
            BelteTixMain.MarketList.Where(g => g.ParentId > 0).ToList().ForEach(r => marketView.Add(new OperatorView()
            {
                Check = false,
                Code = r.Code,
                MarketId = r.RecId,
                RecId = r.RecId,
                ParentId = r.ParentId
            }));

            // For example, group 5 becomes a row with RecId 5 and GroupId 5, and its Code is
            // copied.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => operatorGroupView.Add(new OperatorView()
            {
                RecId = r.RecId,
                Code = r.Code,
                GroupId = r.RecId,
                
            }));

            // The view lists are completely filled before they are bound, so each grid starts with
            // all its rows.
            MarketViewSource.DataSource = marketView;
            GroupViewSource.DataSource = operatorGroupView;
            operatorViewBindingSource.DataSource = opView;
            haricSource.DataSource = haricView;

            // Fixed three-item list with RecId 1, 2 and 3. Each Remark comes from
            // BelteTixMain.kelimeKontrol, called with this form's Name and a fixed key.
            List<ContractRemarkId> thisList = new List<ContractRemarkId>();
            thisList.Add(new ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Normal", false) });
            thisList.Add(new ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "Garanti", false) });
            thisList.Add(new ContractRemarkId() { RecId = 3, Remark = BelteTixMain.kelimeKontrol(Name, "Sor-Sat", false) });
            KontenjanSource.DataSource = thisList;
        }
        /// <summary>
        /// Handles a save result. A nonzero ErrorType means failure; any other value is success,
        /// and the result's RecId then becomes the saved packet's id.
        /// </summary>
        private void oClient_UpdatePacketCompleted( returnMessage e)
        {
            // On failure, neither oKb nor stKB changes and the form stays open. The message text
            // is passed through kelimeKontrol before it is displayed.
            if (e.ErrorType != 0)
            {
             
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message, false));
            }
            else
            {if (!CiftKay)
                {
                    // The RecId is copied first so that PacketCombineList and the opening form
                    // both receive the id returned by the save.
                    oKb.RecId = e.RecId;
                 
                    this.Cursor = Cursors.Default;
                    if (islem == islemTipi.Yeni)
                    {
                        PacketCombineList oPackList = new PacketCombineList();
                        List<int> thisList = new List<int>();
                        // Collects the ids of operator rows not marked Deleted; for example, three
                        // rows with one Deleted give two ids. Value throws if a remaining row has
                        // a null OperatorId.
                        thisList = oKb.PacketOperatorLists.Where(r=>r.State!=State.Deleted).Select(r=>r.OperatorId.Value).ToList();
                        // SeasonId, ActivePackets and PacketBindingStyle are copied onto the new
                        // form before Show receives oKb and the id list.
                        oPackList.Owner = this;
                        oPackList.SeasonId = SeasonId;
                        oPackList.ActivePackets = ActivePackets;
                        oPackList.PacketBindingStyle = PacketBindingStyle;
                        oPackList.Show(oKb, thisList);
                    }

                    // The three checks compare exact types, so a subclass of these forms, or any
                    // other opener, gets no call.
                    if (acanForm.GetType() == typeof(ContractList))
                        ((ContractList)acanForm).PacketHelp(oKb);

                    if (acanForm.GetType() == typeof(ContractEdit))
                        ((ContractEdit)acanForm).PacketLoad(oKb);

                    if (acanForm.GetType() == typeof(PacketList))
                        ((PacketList)acanForm).PacketLoad(oKb);


                    // State is set only after the opener calls, so those calls still see the
                    // packet's earlier State. The form then closes.
                    oKb.State = State.Unchanged;
                    this.Close();
                }
                else
                {
                    // This path leaves the form open and does not touch oKb.
                    stKB.State = State.Unchanged;
                    // Clearing the flag sends the next successful save down the closing path
                    // unless CiftKay is set again.
                    CiftKay = false;
                }
                
            }
        }

        /// <summary>
        /// Copied onto PacketCombineList when a new packet is saved.
        /// </summary>
        public byte PacketBindingStyle { get; set; }
    }
}
