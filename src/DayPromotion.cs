/*
 * Sets up a packet-editing form and finishes its save round-trip. The constructor fills the
 * binding sources from BelteTixMain's shared lists and turns operators, markets with a parent and
 * operator price groups into OperatorView rows for the grids. When a save result arrives,
 * rClient_UpdatePacketCompleted takes one of three paths. On error it reports the message and
 * stops. When CiftKay is set it finishes stDO and keeps the form open. Otherwise it stamps oDo
 * with the new RecId, opens PacketCombineList for new packets, calls back into the opener held in
 * acanForm and closes, so callers set acanForm, SeasonId, ActivePackets and PacketBindingStyle
 * before a save completes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraBars;
using BelteTix.Data;
using System.Data;
using System.Data.SqlClient;

namespace BelteTix
{
    public partial class DayPromotion : DevExpress.XtraEditors.XtraForm
    {

        public DayPromotion()
        {
            // InitializeComponent has to run first: it creates the binding sources and grids that
            // every assignment below writes into, and assigning a DataSource before that would hit
            // a null field.
            InitializeComponent();
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            // The chained assignment makes the yetki field and the authority binding source share
            // one list, the one returned for the formName key.
            authorityBindingSource.DataSource = yetki = BelteTixMain.yetki(formName);
            roomTypeBindingSource.DataSource = BelteTixMain.RoomTypeList;
            // oGrup holds the same list reference that OperatorPriceGroupSource is bound to here
            // and again further down.
            oGrup = BelteTixMain.OperatorPriceGroupList;
            OperatorPriceGroupSource.DataSource = oGrup;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            // The excluded-operator list is fetched through BelteTixMain.rClient instead of being
            // taken from BelteTixMain.operatorList, so haricView and opView are built from two
            // separate lists.
            haricOps = BelteTixMain.rClient.GetOperatorlist();

            // Each operator becomes an unchecked OperatorView row. Nullable ids collapse to 0
            // through the ?? operator, so an operator with no market, group or country shows 0 in
            // those columns; for example MarketId null becomes MarketId 0.
            foreach (Operator d in haricOps)
            {
                haricView.Add(new OperatorView()
                {
                    Check = false,
                    Code = d.OperatorCode,
                    RecId = d.RecId,
                    MarketId = d.MarketId ?? 0,
                    GroupId = d.OperatorGroupId ?? 0,
                    Nationality = d.CountryId ?? 0

                });

            }
            // Same mapping as the loop above, applied to BelteTixMain.operatorList; these rows
            // back operatorViewBindingSource.
            foreach (Operator o in BelteTixMain.operatorList)
            {
                opView.Add(new OperatorView()
                {
                    Check = false,
                    Code = o.OperatorCode,
                    RecId = o.RecId,
                    MarketId = o.MarketId ?? 0,
                    GroupId = o.OperatorGroupId ?? 0,
                    Nationality = o.CountryId ?? 0

                });
            }
            // Only markets whose ParentId is positive become rows. A market with a null or zero
            // ParentId never satisfies ParentId > 0, so it is left out. Each row carries the
            // market's RecId as both MarketId and RecId and keeps ParentId, so a checked row can
            // be read back as a market id directly.
            BelteTixMain.MarketList.Where(g => g.ParentId > 0 && g.ParentId != null).ToList().ForEach(r => marketView.Add(new OperatorView()
            {
                Check = false,
                Code = r.Code,
                MarketId = r.RecId,
                RecId = r.RecId,
                ParentId = r.ParentId
            }));

            // Each price group becomes a row whose RecId and GroupId are both the group's RecId,
            // mirroring how the market rows reuse RecId as MarketId.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => operatorGroupView.Add(new OperatorView()
            {
                RecId = r.RecId,
                Code = r.Code,
                GroupId = r.RecId
            }));

            // The view lists are bound only after they are filled, so each grid sees the complete
            // row set as soon as the form opens.
            operatorViewBindingSource.DataSource = opView;
            haricSource.DataSource = haricView;
            MarketViewSource.DataSource = marketView;
            GroupViewSource.DataSource = operatorGroupView;
            OperatorPriceGroupSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            // Three fixed ContractRemarkId choices, RecIds 1 to 3, feed the KontenjanSource
            // lookup; these numbers are the values the lookup stores.
            var Data = new List<ContractRemarkId>();
            Data.Add(new ContractRemarkId() { RecId = 1, Remark = "Normal" });
            Data.Add(new ContractRemarkId() { RecId = 2, Remark = "Garanti" });
            Data.Add(new ContractRemarkId() { RecId = 3, Remark = "Sor-Sat" });
            KontenjanSource.DataSource = Data;
        }
        /// <summary>
        /// Passed on to PacketCombineList when a new packet is saved.
        /// </summary>
        public int SeasonId { get; set; }
        /// <summary>
        /// Passed on to PacketCombineList together with SeasonId.
        /// </summary>
        public bool ActivePackets { get; set; }


        /// <summary>
        /// Handles the returnMessage from a packet save. Any ErrorType other than Basarili ends the
        /// save here. Success follows one of two paths chosen by CiftKay: when it is set, only stDO
        /// is finalised and the form stays open; otherwise oDo gets the server RecId, openers are
        /// notified and the form closes.
        /// </summary>
        private void rClient_UpdatePacketCompleted(BelteTix.Framework.returnMessage e)
        {
            if (e.ErrorType != BelteTix.Framework.enumError.Basarili)
            {
                // The cursor goes back to the default before the modal message box, so the pointer
                // is normal while the error is shown.
                Cursor = Cursors.Default;
                // The server message goes through BelteTixMain.kelimeKontrol with the form's Name
                // before it is shown; after that the method returns without changing any packet
                // state.
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message, false));
                return;
            }

            else

            {
                // CiftKay selects the branch: false runs the full finish-and-close path, true runs
                // the short path at the bottom that leaves the form open.
                if (!CiftKay)
                {
                    // The id assigned by the server is written into oDo before anything else reads
                    // it, so PacketCombineList and the opener both receive the packet with its
                    // real RecId.
                    oDo.RecId = e.RecId;
                    Cursor = Cursors.Default;

                    // Only a save made in the Yeni mode opens the combine form. Edits of existing
                    // packets skip straight to notifying the opener.
                    if (islem == islemTipi.Yeni)
                    {
                        PacketCombineList fPC = new PacketCombineList();
                        List<int> packetRecIdList = new List<int>();
                        // Operator ids are taken only from rows not in the Deleted state. Calling
                        // .Value assumes each of those rows has an OperatorId.
                        packetRecIdList = oDo.PacketOperatorLists.Where(r => r.State != State.Deleted).Select(r => r.OperatorId.Value).ToList();
                        // The combine form gets this form as Owner and copies its season,
                        // active-packet and binding-style settings before it is shown with the
                        // packet and operator ids.
                        fPC.Owner = this;
                        fPC.SeasonId = SeasonId;
                        fPC.ActivePackets = ActivePackets;
                        fPC.PacketBindingStyle = PacketBindingStyle;
                        fPC.Show(oDo, packetRecIdList);
                    }

                    // The opener is matched by exact runtime type, so a subclass of ContractList,
                    // ContractEdit or PacketList gets no callback. acanForm is dereferenced here,
                    // so it must be set before a save completes.
                    if (acanForm.GetType() == typeof(ContractList))
                        ((ContractList)acanForm).PacketHelp(oDo);
                    if (acanForm.GetType() == typeof(ContractEdit))
                        ((ContractEdit)acanForm).PacketLoad(oDo);
                    if (acanForm.GetType() == typeof(PacketList))
                        ((PacketList)acanForm).PacketLoad(oDo);

                    // oDo is marked UnModified only after the opener has received it, and then the
                    // form closes.
                    oDo.State = State.UnModified;
                    Close();
                }
                else
                {
                    // On this path the form stays open. Resetting CiftKay makes the next
                    // successful save take the full close path unless the flag is set again.
                    stDO.State = State.UnModified;
                    CiftKay = false;
                }
            }

        }
        private CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Authority key passed to BelteTixMain.yetki in the constructor. Changing it changes which
        /// permissions the form loads.
        /// </summary>
        private string formName = "DAY";
        /// <summary>
        /// Combination list kept by the form.
        /// </summary>
        private List<Combination> oCombineList = new List<Combination>();
        private Packet OrjEb;
        /// <summary>
        /// Room types of the contract.
        /// </summary>
        private List<HotelRoomType> contractRoomTypeList;
        /// <summary>
        /// Packet finalised on the CiftKay path of the save handler; it is marked UnModified there
        /// without closing the form.
        /// </summary>
        private Packet stDO;
        /// <summary>
        /// Form that opened this one. The save handler casts it to ContractList, ContractEdit or
        /// PacketList by exact type to pass the saved packet back.
        /// </summary>
        public object acanForm;
        /// <summary>
        /// Edit mode. A value of Yeni makes a successful save open PacketCombineList.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Packet being edited. The save handler writes its RecId from the server reply, hands it
        /// to the opener and marks it UnModified.
        /// </summary>
        private Packet oDo;
        private DataTable tblFiyatlar;
        private int _contractID;
        /// <summary>
        /// Holds the authorities loaded for formName in the constructor; the same list backs
        /// authorityBindingSource.
        /// </summary>
        private List<Authority> yetki = new List<Authority>();
        /// <summary>
        /// Copied to PacketCombineList when a new packet is saved.
        /// </summary>
        public byte PacketBindingStyle { get; set; }

        /// <summary>
        /// Set by callers to choose the save handler's keep-open path; the handler clears it once
        /// that path has run.
        /// </summary>
        public bool CiftKay = false;
        public short FrmType = 0;
        private bool isTabChanged;
        private List<OperatorPriceGroup> oGrup = new List<OperatorPriceGroup>();
        private List<PacketOperatorList> oOperatorList = new List<PacketOperatorList>();
        /// <summary>
        /// Rows built from BelteTixMain.operatorList, bound to operatorViewBindingSource.
        /// </summary>
        private List<OperatorView> opView = new List<OperatorView>();
        /// <summary>
        /// Operator list fetched through rClient in the constructor; the source of haricView.
        /// </summary>
        private List<Operator> haricOps = new List<Operator>();
        private List<OperatorView> roomView = new List<OperatorView>();
        /// <summary>
        /// Rows built from haricOps, bound to haricSource.
        /// </summary>
        private List<OperatorView> haricView = new List<OperatorView>();
        private List<OperatorView> usedOperator = new List<OperatorView>();

        /// <summary>
        /// One row for each market with a positive ParentId, bound to MarketViewSource.
        /// </summary>
        private List<OperatorView> marketView = new List<OperatorView>();
        /// <summary>
        /// One row for each operator price group, bound to GroupViewSource.
        /// </summary>
        private List<OperatorView> operatorGroupView = new List<OperatorView>();
        DataTable dt_FreDay = new DataTable();
        List<int> usedContractBoard = new List<int>();
        List<int> oBoardCost = new List<int>();
        bool xcheck = true;
        List<FormGroup> oFormGrp = new List<FormGroup>();
        string grdName = string.Empty;

        /// <summary>
        /// Designer-managed controls and binding sources follow. The constructor's DataSource
        /// assignments target them by these names, so renaming or removing one means changing the
        /// constructor as well.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Bound to the yetki list loaded for formName.
        /// </summary>
        private System.Windows.Forms.BindingSource authorityBindingSource;
        /// <summary>
        /// Bound to BelteTixMain.MarketList, the unfiltered list, unlike MarketViewSource.
        /// </summary>
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        /// <summary>
        /// Bound to BelteTixMain.RoomTypeList.
        /// </summary>
        private System.Windows.Forms.BindingSource roomTypeBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.DateEdit dtStyEnd;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.DateEdit dtStyBeg;
        private System.Windows.Forms.BindingSource spoRoomTypesBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.DateEdit dtSaleEnd;
        private DevExpress.XtraEditors.DateEdit dtSaleBeg;
        private DevExpress.XtraEditors.DateEdit dtCheckEnd;
        private DevExpress.XtraEditors.DateEdit dtCheckBeg;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.DateEdit dateEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource doBindingSource;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        /// <summary>
        /// Assigned twice in the constructor; both times it ends up on the
        /// BelteTixMain.OperatorPriceGroupList reference.
        /// </summary>
        private System.Windows.Forms.BindingSource OperatorPriceGroupSource;
        /// <summary>
        /// Bound to BelteTixMain.operatorList, the same list opView rows are built from.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.RadioGroup radioGroup5;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private System.Windows.Forms.BindingSource CombineSource;
        private DevExpress.XtraEditors.RadioGroup radioGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraTab.XtraTabPage tabOperator;
        /// <summary>
        /// Bound to operatorGroupView.
        /// </summary>
        private System.Windows.Forms.BindingSource GroupViewSource;
        /// <summary>
        /// Bound to marketView.
        /// </summary>
        private System.Windows.Forms.BindingSource MarketViewSource;
        /// <summary>
        /// Bound to opView.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorViewBindingSource;
        private System.Windows.Forms.BindingSource SpoOperatorSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraGrid.GridControl gridControl9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId4;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraGrid.GridControl gridControl17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl gridControl11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit9;
        /// <summary>
        /// Bound to haricView, the rows built from the rClient operator list.
        /// </summary>
        private System.Windows.Forms.BindingSource haricSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
        private System.Windows.Forms.BindingSource FormGroupSource;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// Bound to the three fixed ContractRemarkId entries with RecIds 1 to 3.
        /// </summary>
        private System.Windows.Forms.BindingSource KontenjanSource;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraEditors.CheckEdit checkEdit26;
        private DevExpress.XtraEditors.GroupControl groupControl14;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private System.Windows.Forms.BindingSource roomViewBS;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.GridControl gridControl16;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn139;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Columns.GridColumn colNationality;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        /// <summary>
        /// Bound to BelteTixMain.CountryList; OperatorView rows store CountryId as Nationality,
        /// with a missing country mapped to 0.
        /// </summary>
        private System.Windows.Forms.BindingSource countryBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
    }
}
