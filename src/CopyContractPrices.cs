/*
 * A dialog that collects the options for copying contract prices: target operators, operators to
 * leave out, markets, price groups, boards, rooms, packets, date ranges, percentages, parity and
 * rounding. The constructor builds checkable lists from the static lists on BelteTixMain and binds
 * them to the grids, where the user ticks rows. After the dialog closes, the caller reads the
 * public properties. Each list property keeps only the rows whose Check flag is set, and each
 * property builds its result from the lists or controls at the moment it is read. The oGrup list
 * is the same list object as BelteTixMain.OperatorPriceGroupList.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class CopyContractPrices : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.GroupControl grpRoom;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource PacketSource;
        private DevExpress.XtraGrid.Columns.GridColumn colPacketType;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colContractRemark;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit hotelSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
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
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraGrid.GridControl gridControl16;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private System.Windows.Forms.BindingSource MarketViewSource;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource haricSource;
        private System.Windows.Forms.BindingSource operatorViewBindingSource;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.CheckEdit chkPeriodPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheck;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContractRoomTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colhotelRoomTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomTypeId;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit6;
        private System.Windows.Forms.BindingSource BoardInfoSource;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl11;
        private DevExpress.XtraGrid.GridControl gridControl23;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn50;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn57;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn58;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn59;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.SimpleButton simpleButton30;
        private DevExpress.XtraGrid.Columns.GridColumn colMainBoard;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.CheckEdit chSpecial;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.DateEdit dateEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.DateEdit contractDateDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.CheckEdit chWithoudPrice;
        private System.Windows.Forms.BindingSource KontenjanSource;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LookUpEdit lkpQuotaType;
        private DevExpress.XtraEditors.SpinEdit spRackRatePercent;
        private DevExpress.XtraEditors.LabelControl lblRackRatePercent;
        private DevExpress.XtraEditors.SpinEdit spRackRateAmount;
        private DevExpress.XtraEditors.LabelControl lblRackRateAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand0;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotel;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEditMinStay;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit spParite;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraEditors.GroupControl Parite;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor replaces this empty list with the list held by BelteTixMain, so this
        /// first instance is thrown away.
        /// </summary>
        private List<OperatorPriceGroup> oGrup = new List<OperatorPriceGroup>();
        private Dictionary<string, string> roomColumnInfo = new Dictionary<string, string>();
        /// <summary>
        /// One unchecked row per operator from GetOperatorlist, used for the operators to leave
        /// out; its checked rows feed GetDiffOperatorList and the exclusion step in OperatorRemark.
        /// </summary>
        private List<OperatorView> oHaricView = new List<OperatorView>();
        /// <summary>
        /// One unchecked row per operator in BelteTixMain.operatorList; its checked rows feed
        /// GetOperatorList and OperatorRemark.
        /// </summary>
        private List<OperatorView> oOperatorView = new List<OperatorView>();
        private List<BelteTix.Data.Operator> haricOps = new List<BelteTix.Data.Operator>();
        /// <summary>
        /// Market rows in which both MarketId and RecId hold the market's RecId, so GetMarketList
        /// returns market ids.
        /// </summary>
        private List<OperatorView> oMarketView = new List<OperatorView>();
        /// <summary>
        /// Price group rows in which both GroupId and RecId hold the group's RecId, so
        /// GetOperatorListGrp returns group ids.
        /// </summary>
        private List<OperatorView> oPriceGroup = new List<OperatorView>();
        public Contract cont;
        /// <summary>
        /// One row per board, shown in gridControl23; GetBoardList returns the rows the user
        /// ticked.
        /// </summary>
        private List<ContractBoardInfo> boardInfo = new List<ContractBoardInfo>();
        /// <summary>
        /// PeriodCount reports the number of entries in this list.
        /// </summary>
        private List<ContractPeriod> oPeriod = new List<ContractPeriod>();
        private List<ContractRoomType> contractRoomTypeList = new List<ContractRoomType>();
        /// <summary>
        /// Room rows; ReturnRoomDetail returns the checked ones.
        /// </summary>
        private List<ContractRoomView> oRoomView = new List<ContractRoomView>();
        /// <summary>
        /// Packet rows; GetPacketList returns the RecIds of the checked ones.
        /// </summary>
        private List<UsedPacketInfo> oPacket = new List<UsedPacketInfo>();
        private List<BoardCost> oBoardList = new List<BoardCost>();
        public bool UpdatePercent = false;
        /// <summary>
        /// ReturnRoomDetailByRow filters this table with the expression Check = 1.
        /// </summary>
        private DataTable dt_RoomInfo = new DataTable();


        public CopyContractPrices()
        {
            // This call must run first, because every binding source and grid assigned below is
            // created inside it.
            InitializeComponent();

            // This list is shared with BelteTixMain, not copied, so any change made through oGrup
            // is seen by BelteTixMain.
            this.oGrup = BelteTixMain.OperatorPriceGroupList;
            this.bindingSource2.DataSource = BelteTixMain.RoomTypeList;
            // haricOps comes from its own GetOperatorlist call, while oOperatorView is built from
            // BelteTixMain.operatorList. The exclusion list and the target list can therefore
            // differ in size and content.
            haricOps = BelteTixMain.rClient.GetOperatorlist();
            // Each operator becomes an unchecked row. A null MarketId or OperatorGroupId becomes 0
            // through GetValueOrDefault.
            foreach (BelteTix.Data.Operator op in haricOps)
            {
                oHaricView.Add(new OperatorView()
                {

                    Check = false,
                    Code = op.OperatorCode,
                    RecId = op.RecId,
                    MarketId = op.MarketId.GetValueOrDefault(),
                    GroupId = op.OperatorGroupId.GetValueOrDefault()
                });
            }

            // Same mapping as above, so a row's RecId and Code match the operator it came from.
            foreach (var op in BelteTixMain.operatorList)
            {
                oOperatorView.Add(new OperatorView()
                {

                    Check = false,
                    Code = op.OperatorCode,
                    RecId = op.RecId,
                    MarketId = op.MarketId.GetValueOrDefault(),
                    GroupId = op.OperatorGroupId.GetValueOrDefault()

                });
            }


            // MarketId is set to the market's own RecId, not to a separate field. GetMarketList
            // reads MarketId, so it returns these RecIds.
            BelteTixMain.MarketList.ForEach(r => oMarketView.Add(new OperatorView()
            {

                Check = false,
                Code = r.Code,
                MarketId = r.RecId,
                RecId = r.RecId
            }));
            // Check is left at its default of false. GroupId copies RecId, which is the value
            // GetOperatorListGrp returns.
            BelteTixMain.OperatorPriceGroupList.ForEach(r => oPriceGroup.Add(new OperatorView()
            {

                RecId = r.RecId,
                Code = r.Code,
                GroupId = r.RecId,
            }));
            // marketBindingSource gets the raw market list, while MarketViewSource below gets the
            // checkable copy.
            this.marketBindingSource.DataSource = BelteTixMain.MarketList;
            this.BoardbindingSource.DataSource = BelteTixMain.BoardList;
            // All the view lists are filled before they are bound. A plain List<T> sends no change
            // notifications, so rows added after binding would not appear in the grids.
            this.MarketViewSource.DataSource = oMarketView;
            this.bindingSource3.DataSource = oPriceGroup;
            this.haricSource.DataSource = oHaricView;
            this.operatorViewBindingSource.DataSource = oOperatorView;
            // Name is taken from the board's Remark. Every row starts unchecked.
            BelteTixMain.BoardList.ForEach(r => boardInfo.Add(new ContractBoardInfo()
            {

                Code = r.Code,
                Name = r.Remark,
                RecId = r.RecId,
                Check = false,
            }));
            // This grid is bound straight to the list, with no BindingSource. Ticks made in it
            // change the ContractBoardInfo objects themselves, and GetBoardList reads those
            // objects.
            this.gridControl23.DataSource = boardInfo;

            // A null AllowSaleContract counts as false.
            bool isAllowSaleContract = BelteTixMain.RenlatorParamater.AllowSaleContract.GetValueOrDefault(false);
            if (isAllowSaleContract == true)
            {
                // The buy/sale choice is locked, but BuySale still reads whatever value
                // radioGroup1 holds.
                this.radioGroup1.Enabled = false;
            }

        }
        public BelteTix.Data.ProductType ProductType { get; set; }
        public double Percent { get; set; }
        public double Parity { get; set; }
        public int MatOperator { get; set; }
        /// <summary>
        /// This count comes from the list's own entries, not from a control.
        /// </summary>
        public int PeriodCount { get { return this.oPeriod.Count; } }

        public bool ApplySpecialPrice { get { return this.chSpecial.Checked; } }
        /// <summary>
        /// Each read builds a new list holding the checked boards, so changes to the returned list
        /// do not touch boardInfo.
        /// </summary>
        public List<ContractBoardInfo> GetBoardList
        {
            get
            {
                return this.boardInfo.Where(r => r.Check).ToList();
            }
        }
        /// <summary>
        /// This is the text shown in the popup editor, not a value built from boardInfo, so it can
        /// differ from GetBoardList.
        /// </summary>
        public string GetBoardListText { get { return this.popupContainerEdit6.Text; } }

        /// <summary>
        /// The cast unboxes EditValue, so the radio group's item values must be stored as byte. A
        /// boxed int or a null value would throw here.
        /// </summary>
        public byte BuySale { get { return (byte)this.radioGroup1.EditValue; } }
        public bool IsWithoudPrice { get { return this.chWithoudPrice.Checked; } }
        public bool PeriodPrice { get { return this.chkPeriodPrice.Checked; } }
        public bool QuotaSelect { get { return this.checkEdit2.Checked; } }
        public bool ReleaseSelect { get { return this.checkEdit3.Checked; } }
        public bool MinStaySelect { get { return this.checkEditMinStay.Checked; } }
        /// <summary>
        /// Each date property reads DateTime from its editor and writes through EditValue, so a
        /// value set by the caller shows up in the control.
        /// </summary>
        public DateTime StayDateBegin { get { return this.dateEdit4.DateTime; } set { this.dateEdit4.EditValue = value; } }
        public DateTime StayDateEnd { get { return this.dateEdit3.DateTime; } set { this.dateEdit3.EditValue = value; } }
        public DateTime SalesDateEnd { get { return this.dateEdit9.DateTime; } set { this.dateEdit9.EditValue = value; } }
        public DateTime SalesDateBegin { get { return this.contractDateDateEdit.DateTime; } set { this.contractDateDateEdit.EditValue = value; } }
        /// <summary>
        /// Like BuySale, this needs radioGroup2's EditValue to be a boxed byte.
        /// </summary>
        public byte PriceMarkup { get { return (byte)this.radioGroup2.EditValue; } }
        /// <summary>
        /// The value goes through ToString and double.Parse, and both use the current culture. A
        /// decimal 12.5 shown as "12,5" under a comma culture parses back to 12.5.
        /// </summary>
        public double Price { get { return double.Parse(this.spinEdit2.EditValue.ToString()); } }
        public double RackRatePercent { get { return Convert.ToDouble(this.spRackRatePercent.EditValue.ToString()); } }
        public double RackRateAmount { get { return Convert.ToDouble(this.spRackRateAmount.EditValue.ToString()); } }
        public int QuotaType { get; set; }

        public int HotelId { get; set; }
        public List<ContractRoomView> ReturnRoomDetail
        {
            get
            {
                // Returns a new list of the room rows the user ticked.
                return this.oRoomView.Where(r => r.Check).ToList();
            }
        }
        public DataRow[] ReturnRoomDetailByRow
        {
            get
            {
                // Returns an array of the rows in dt_RoomInfo whose Check column equals 1. If
                // nothing is ticked, the array is empty.
                return this.dt_RoomInfo.Select("Check = 1");
            }
        }

        private List<int> getOperatorListGrp;
        public List<int> GetOperatorListGrp
        {
            get
            {
                // This new list is replaced at once on the next line. The field only keeps the
                // result of the most recent read.
                getOperatorListGrp = new List<int>();
                // Returns GroupId, which equals the group's RecId because of how oPriceGroup is
                // built.
                getOperatorListGrp = this.oPriceGroup.Where(r => r.Check).Select(r => r.GroupId).ToList();
                return getOperatorListGrp;
            }
        }

        private List<int> getOperatorList;
        public List<int> GetOperatorList
        {
            get
            {

                getOperatorList = new List<int>();
                // Returns the RecIds of the target operators that are checked. Operators ticked in
                // the leave-out list are not removed here; only OperatorRemark applies that
                // exclusion.
                getOperatorList = this.oOperatorView.Where(r => r.Check).Select(r => r.RecId).ToList();
                return getOperatorList;
            }
        }
        private List<int> getDiffOperatorList;
        public List<int> GetDiffOperatorList
        {
            get
            {
                getDiffOperatorList = new List<int>();
                // Returns the RecIds of the checked rows in the leave-out list.
                getDiffOperatorList = this.oHaricView.Where(r => r.Check).Select(r => r.RecId).ToList();
                return getDiffOperatorList;
            }
        }
        private List<int> getMarketList;
        public List<int> GetMarketList
        {
            get
            {
                getMarketList = new List<int>();
                // Reads MarketId, which the constructor sets equal to RecId.
                getMarketList = this.oMarketView.Where(r => r.Check).Select(r => r.MarketId).ToList();
                return getMarketList;
            }
        }

        private List<int> roomList;
        /// <summary>
        /// Builds a comma-separated list of the checked target operator codes, without any code
        /// that is also checked in the leave-out list. Example: targets A, B and C are checked and
        /// B is left out, so the result is "A,C". When nothing is left, it returns an empty string.
        /// </summary>
        public string OperatorRemark
        {
            get
            {
                string diffstr;

                try
                {
                    // The exclusion compares operator codes, not RecIds. Two operators that share
                    // a code are therefore left out together.
                    List<string> haricler = this.oHaricView.Where(r => r.Check).Select(r => r.Code).ToList();

                    string[] ops = this.oOperatorView.Where(r => r.Check && !haricler.Contains(r.Code)).Select(r => r.Code).ToArray();


                    // Aggregate throws on an empty sequence, so the Any check returns "" in that
                    // case. A single code comes back with no comma.
                    diffstr = ops.Any() ? ops.Aggregate((f, n) => f + "," + n) : "";
                }
                catch
                {
                    // If the filtering above throws, the remark falls back to all checked target
                    // codes and no exclusion is applied.
                    string[] ops = this.oOperatorView.Where(r => r.Check).Select(r => r.Code).ToArray();
                    diffstr = ops.Any() ? ops.Aggregate((f, n) => f + "," + n) : "";
                }

                return diffstr;
            }
        }

        public string MarketRemark
        {
            get
            {
                // Comma-separated codes of the checked markets, for example "M1,M2", or "" when
                // none is checked.
                string[] marks = this.oMarketView.Where(r => r.Check).Select(r => r.Code).ToArray();
                return marks.Any() ? marks.Aggregate((f, n) => f + "," + n) : "";
            }
        }
        public string GroupRemark
        {
            get
            {
                // Comma-separated codes of the checked price groups, built the same way as
                // MarketRemark.
                string[] marks = this.oPriceGroup.Where(r => r.Check).Select(r => r.Code).ToArray();
                return marks.Any() ? marks.Aggregate((f, n) => f + "," + n) : "";
            }
        }

        public List<int> GetPacketList
        {
            get
            {
                // When no packet is checked, a new empty list is returned, so callers never
                // receive null.
                if (oPacket.Any(r => r.Check))
                {
                    return this.oPacket.Where(r => r.Check).Select(r => r.RecId).ToList();

                }
                else
                    return (new List<int>());

            }
        }
        /// <summary>
        /// Maps the combo's exact text to a code: "Yuvarlamasın" gives 0, "Üste Yuvarlasın" gives
        /// 1, "Alta Yuvarlasın" gives 2 and "0,5 Alt/Üst yuvarlasın" gives 3. Any other text,
        /// including an empty one, gives 0. The match is exact, so changing an item's text in the
        /// combo changes the code returned.
        /// </summary>
        public int RoundType { get { int roundValue = 0; if (this.comboBoxEdit1.Text == "Yuvarlamasın") roundValue = 0; if (this.comboBoxEdit1.Text == "Alta Yuvarlasın") roundValue = 2; if (this.comboBoxEdit1.Text == "Üste Yuvarlasın") roundValue = 1; if (this.comboBoxEdit1.Text == "0,5 Alt/Üst yuvarlasın") roundValue = 3; if (this.comboBoxEdit1.Text == "") roundValue = 0; return roundValue; } }


        private void CopyContractPrices_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form without checking any of the choices made so far.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        private List<int> oldSelectedOperators { set; get; }
        private List<int> oldMarkets { set; get; }
        private List<int> oldGroups { set; get; }
        private List<int> oldOperators { set; get; }
        private List<int> oldDiff { set; get; }

        /// <summary>
        /// A public flag with no logic of its own; the caller sets and reads it.
        /// </summary>
        public bool isUserSelectOperator
        {
            get;
            set;
        }
    }
}
