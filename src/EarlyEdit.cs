/*
 * Edits a packet and shows how the save result flows back to the rest of the app. The constructor
 * binds lookup data from BelteTixMain's shared lists to the form's binding sources. It also builds
 * flat OperatorView rows for two operator lists, for child markets and for operator price groups.
 * When a packet update completes, oClient_UpdatePacketCompleted handles it: an error shows a
 * localized message. Otherwise, unless CiftKay is set, it stores the returned RecId, opens
 * PacketCombineList for new packets, hands the packet to whichever form opened this one, and
 * closes. Before an update completes, the caller must set oEb, stEB, islem, acanForm and CiftKay.
 */
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraTab;

namespace BelteTix
{
    public partial class EarlyEdit : DevExpress.XtraEditors.XtraForm
    {
        private Packet OrjEb;
        /// <summary>
        /// Packet whose state is reset to Unchanged when an update succeeds while CiftKay is true,
        /// leaving the form open.
        /// </summary>
        private Packet stEB;
        private List<HotelRoomType> contractRoomTypeList;
        private int _contractID;
        /// <summary>
        /// Form that opened this editor. Its exact runtime type decides which form receives the
        /// saved packet, so it must be non-null when a save succeeds with CiftKay false.
        /// </summary>
        public object acanForm;
        /// <summary>
        /// Edit mode. When it is islemTipi.Yeni, a successful save also opens PacketCombineList for
        /// the new packet.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Packet sent for update. After a successful save it receives the server's RecId and is
        /// passed to the opening form.
        /// </summary>
        private Packet oEb;
        private DataTable tblFiyatlar;
        private bool isTabChanged;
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
        private DateEdit dtStyBeg;
        private BindingSource spoRoomTypesBindingSource;
        private GroupControl groupControl2;
        private LabelControl labelControl6;
        private LabelControl labelControl28;
        private GroupControl groupControl4;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private GroupControl groupControl5;
        private LabelControl labelControl17;
        private DateEdit dtPayDate;
        private LabelControl labelControl13;
        private DateEdit dtSaleEnd;
        private DateEdit dtSaleBeg;
        private DateEdit dtCheckEnd;
        private DateEdit dtCheckBeg;
        private GroupControl groupControl6;
        private DateEdit dtSave;
        private LabelControl labelControl14;
        private GroupControl groupControl7;
        private BindingSource codeDefaultsBindingSource2;
        private BindingSource ebBindingSource;
        private MemoEdit memoEdit1;
        private CalcEdit clEbAmount;
        private CalcEdit calcEdit2;
        private CalcEdit calcEdit1;
        private GroupControl groupControl8;
        private GroupControl groupControl9;
        private SpinEdit spinEdit1;
        private LabelControl labelControl21;
        private LabelControl labelControl20;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private SpinEdit clPayAmount;
        private CheckEdit checkEdit1;
        private BindingSource operatorBindingSource;
        private GroupControl groupControl3;
        private RadioGroup radioGroup5;
        private GroupControl groupControl10;
        private RadioGroup radioGroup2;
        private RadioGroup radioGroup3;
        private BarButtonItem barButtonItem3;
        private XtraTabControl xtraTabControl2;
        private XtraTabPage xtraTabPage3;
        private XtraTabPage xtraTabPage4;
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
        private BindingSource SpoOperatorSource;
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
        private GridControl gridControl17;
        private GridView gridView27;
        private GridColumn gridColumn45;
        private RepositoryItemCheckEdit repositoryItemCheckEdit19;
        private GridColumn gridColumn49;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private BindingSource MarketViewSource;
        private BindingSource OperatorPriceGroupSource;
        private BindingSource GroupViewSource;
        private CheckEdit checkEdit2;
        private GroupControl groupControl12;
        private CheckedListBoxControl checkedListBoxControl1;
        private BindingSource FormGroupSource;
        private PanelControl panelControl1;
        private LookUpEdit lookUpEdit1;
        private LabelControl labelControl7;
        private LabelControl labelControl10;
        private DateEdit dateEdit3;
        private LabelControl labelControl9;
        private CalcEdit calcEdit3;
        private LabelControl labelControl15;
        private CalcEdit calcEdit4;
        private TextEdit textEdit1;
        private LabelControl labelControl16;
        private BindingSource KontenjanSource;
        private LabelControl labelControl38;
        private LookUpEdit lookUpEdit6;
        private PopupMenu popupMenu2;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private CheckEdit checkEdit26;
        private GroupControl groupControl14;
        private MemoEdit memoEdit2;
        private GroupControl groupControl13;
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
        /// Key passed to BelteTixMain.yetki to load this form's Authority list, and the value used
        /// for formName.
        /// </summary>
        private string formName = "EB";
        /// <summary>
        /// Forwarded unchanged to PacketCombineList after a new packet is saved.
        /// </summary>
        public int SeasonId { get; set; }
        /// <summary>
        /// Forwarded unchanged to PacketCombineList together with SeasonId.
        /// </summary>
        public bool ActivePackets { get; set; }
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Replaced in the constructor by the list returned for formName, so its initial empty list
        /// is discarded.
        /// </summary>
        private List<Authority> yetki = new List<Authority>();
        /// <summary>
        /// When true, the next successful update counts as an intermediate save: only stEB is
        /// marked Unchanged, the form stays open and the flag goes back to false.
        /// </summary>
        public bool CiftKay = false;

        public short FrmType = 0;

        private List<OperatorPriceGroup> oGrup = new List<OperatorPriceGroup>();

        /// <summary>
        /// Operators fetched through rClient.GetOperatorlist, kept separate from
        /// BelteTixMain.operatorList and used only to build haricView.
        /// </summary>
        private List<Operator> haricOps = new List<Operator>();
        /// <summary>
        /// One row per operator in BelteTixMain.operatorList, bound to operatorViewBindingSource.
        /// </summary>
        private List<OperatorView> opView = new List<OperatorView>();
        private List<OperatorView> roomView = new List<OperatorView>();
        /// <summary>
        /// One row per operator in haricOps, bound to haricSource.
        /// </summary>
        private List<OperatorView> haricView = new List<OperatorView>();
        private List<OperatorView> usedOperator = new List<OperatorView>();
        private List<PacketOperatorList> oOperatorList = new List<PacketOperatorList>();
        /// <summary>
        /// Rows only for markets whose ParentId is greater than zero, bound to MarketViewSource.
        /// </summary>
        private List<OperatorView> marketView = new List<OperatorView>();
        /// <summary>
        /// One row per operator price group, bound to GroupViewSource.
        /// </summary>
        private List<OperatorView> operatorGroupView = new List<OperatorView>();
        private List<int> usedContractBoard = new List<int>();
        private List<int> oBoardCost = new List<int>();

        private bool xcheck = true;

        private List<FormGroup> oFormGrp = new List<FormGroup>();

        private string grdName = string.Empty;

        private IContainer components = null;

        /// <summary>
        /// Fills every lookup and view list up front, so the form's grids have data before it is
        /// shown.
        /// </summary>
        public EarlyEdit()
        {
            // Runs first so the designer-created binding sources and controls exist before their
            // DataSource is set below.
            InitializeComponent();

            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            // The chained assignment makes the yetki field and authorityBindingSource share the
            // same Authority list object.
            authorityBindingSource.DataSource = yetki = BelteTixMain.yetki(formName);
            roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            countryBindingSource.DataSource = BelteTixMain.CountryList;

            // Three fixed allotment choices with RecId 1, 2 and 3. Their captions come from
            // kelimeKontrol using this form's Name and each key text.
            List<ContractRemarkId> kontejan = new List<ContractRemarkId>();
            kontejan.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Normal", false) });
            kontejan.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "Garanti", false) });
            kontejan.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(Name, "Sor-Sat", false) });
            KontenjanSource.DataSource = kontejan;

            haricOps = BelteTixMain.rClient.GetOperatorlist();

            // Nullable MarketId, OperatorGroupId and CountryId become 0 when null, so 0 means none
            // in the view rows. For example, an operator with no group gets GroupId 0. Every row
            // starts unchecked.
            foreach (Operator item in haricOps)
            {
                haricView.Add(new OperatorView()
                {
                    Check = false,
                    Code = item.OperatorCode,
                    RecId = item.RecId,
                    MarketId = item.MarketId ?? 0,
                    GroupId = item.OperatorGroupId ?? 0,
                    Nationality = item.CountryId ?? 0
                });
            }

            // Same mapping as above, applied to the shared operator list instead of the
            // client-fetched one.
            foreach (Operator item in BelteTixMain.operatorList)
            {
                opView.Add(new OperatorView()
                {
                    Check = false,
                    Code = item.OperatorCode,
                    RecId = item.RecId,
                    MarketId = item.MarketId ?? 0,
                    GroupId = item.OperatorGroupId ?? 0,
                    Nationality = item.CountryId ?? 0
                });
            }

            // Top-level markets (ParentId 0) are skipped. A market with RecId 7 and ParentId 3
            // becomes a row whose RecId and MarketId are both 7, with ParentId 3.
            BelteTixMain.MarketList.Where(g => g.ParentId > 0).ToList().ForEach(r => marketView.Add(new OperatorView()
            {
                Check = false,
                Code = r.Code,
                MarketId = r.RecId,
                RecId = r.RecId,
                ParentId = r.ParentId
            }));

            // GroupId is set to the group's own RecId, so group rows carry the same id field that
            // operator rows use for their group.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => operatorGroupView.Add(new OperatorView()
            {
                RecId = r.RecId,
                Code = r.Code,
                GroupId = r.RecId
            }));

            // Binding happens after all lists are built. The binding sources hold these list
            // objects, so later changes to them are seen through the bindings.
            operatorViewBindingSource.DataSource = opView;
            haricSource.DataSource = haricView;
            MarketViewSource.DataSource = marketView;
            GroupViewSource.DataSource = operatorGroupView;
            OperatorPriceGroupSource.DataSource = BelteTixMain.OperatorPriceGroupList;

        }

        /// <summary>
        /// Callback for a packet update. It decides, from the result and from CiftKay and islem,
        /// whether to report an error, open the combine list, notify the opener and close, or just
        /// mark stEB saved.
        /// </summary>
        private void oClient_UpdatePacketCompleted(returnMessage e)
        {  
            // On failure the cursor is restored and the server message is localized and shown. oEb
            // is not touched and the form stays open, so the user can retry.
            if (e.ErrorType != MessageError.Ok)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message, false));                
            }
            else
            {
                // Normal save path. The intermediate-save path in the else branch skips every step
                // here and keeps the form open.
                if (!CiftKay)
                {                    
                    // Copies the server-assigned id into the packet before it is passed on, so a
                    // newly created packet reaches other forms with its real RecId.
                    oEb.RecId = e.RecId;
                    Cursor = Cursors.Default;
                    // Only newly created packets go on to PacketCombineList; edits of existing
                    // packets skip this step.
                    if (islem == islemTipi.Yeni)
                    {
                        PacketCombineList f1 = new PacketCombineList();
                        List<int> oOpList = new List<int>();
                        // Collects operator ids from entries not marked Deleted. Every such entry
                        // needs an OperatorId, because Nullable.Value throws when it is null.
                        oOpList = oEb.PacketOperatorLists.Where(r => r.State != State.Deleted).Select(r => r.OperatorId.Value).ToList();
                        // Setting Owner ties the combine list to this form before it is shown.
                        f1.Owner = this;
                        f1.SeasonId = SeasonId;
                        f1.ActivePackets = ActivePackets;
                        f1.PacketBindingStyle = PacketBindingStyle;
                        // Opens the combine list with the saved packet and its operator ids. It is
                        // called only after SeasonId, ActivePackets and PacketBindingStyle have
                        // been copied over.
                        f1.Show(oEb, oOpList);
                    }
                    
                    // These checks compare exact runtime types, so a subclass of these forms would
                    // match none of them. At most one branch runs for a given opener.
                    if (acanForm.GetType() == typeof(ContractList))
                    {
                        ((ContractList)acanForm).PacketHelp(oEb);
                    }

                    // When the editor was opened from ContractEdit, the saved packet is loaded
                    // back into that form.
                    if (acanForm.GetType() == typeof(ContractEdit))
                    {
                        ((ContractEdit)acanForm).PacketLoad(oEb);
                    }

                    // When opened from PacketList, the saved packet is loaded back into the list.
                    if (acanForm.GetType() == typeof(PacketList))
                    {
                        ((PacketList)acanForm).PacketLoad(oEb);
                    }
                    ((StateObject)oEb).State = State.Unchanged;
                    // The packet is marked Unchanged before the form closes, so it is no longer
                    // seen as modified after the save.
                    Close();                                       
                }
                else
                {
                    ((StateObject)stEB).State = State.Unchanged;
                    // Resetting the flag makes the next successful save take the normal path and
                    // close the form.
                    CiftKay = false;
                }
               
            }
        }

        /// <summary>
        /// Forwarded to PacketCombineList together with SeasonId and ActivePackets when a new
        /// packet is saved.
        /// </summary>
        public byte PacketBindingStyle { get; set; }
    }
}
