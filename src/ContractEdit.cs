using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// The contract card: a contract's hotel, season, currency, stay and contract (sale) dates and remark, its
    /// room types (added from the hotel's room types, saved with the contract), its boards (added from the board
    /// list, saved with the contract) and its packets. Opened modally through Show by the hotel card, the lists and the import screens;
    /// the price, promotion and packet screens it opens call back into it to refresh what they changed.
    /// </summary>
    public partial class ContractEdit : XtraForm
    {
        /// <summary>One tickable row of a selection list (markets, rooms, hotels) in the contract screens.</summary>
        public class MarketSelection
        {
            public bool Check { get; set; }
            public int RecId { get; set; }
            public string Remark { get; set; }
        }

        private islemTipi islem;
        private Contract oContract;
        private List<ContractRoomType> oRoomTypes = new List<ContractRoomType>();
        /// <summary>Stored rooms removed on the card, sent as deleted with the next save.</summary>
        private List<ContractRoomType> deletedRooms = new List<ContractRoomType>();
        /// <summary>The contract hotel's room types, and each as a row of the room choice (its room type's name).</summary>
        private List<HotelRoomType> hotelRooms = new List<HotelRoomType>();
        private List<MarketSelection> roomChoices = new List<MarketSelection>();
        private List<Packet> oPackets = new List<Packet>();
        private List<BoardCost> oBoardCosts = new List<BoardCost>();
        /// <summary>Stored boards removed on the card, sent as deleted with the next save.</summary>
        private List<BoardCost> deletedBoards = new List<BoardCost>();

        /// <summary>The form that opened the card; told of the saved contract.</summary>
        public Form CallerForm { get; set; }
        public ProductType ProductType { get; set; }
        /// <summary>The hotel (product) a new contract is made for.</summary>
        public int ProductId { get; set; }

        private System.ComponentModel.IContainer components = null;
        private BarManager barManager1;
        private Bar bar3;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private LabelControl hotelLabelControl, seasonLabelControl, currencyLabelControl, stayBeginLabelControl, stayEndLabelControl, contractBeginLabelControl, contractEndLabelControl, remarkLabelControl, roomLabelControl, packetLabelControl, boardLabelControl;
        private LookUpEdit hotelLookUpEdit;
        private LookUpEdit seasonLookUpEdit;
        private LookUpEdit currencyLookUpEdit;
        private DateEdit stayBeginDateEdit;
        private DateEdit stayEndDateEdit;
        private DateEdit contractBeginDateEdit;
        private DateEdit contractEndDateEdit;
        private MemoEdit remarkMemoEdit;
        private LookUpEdit roomLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelRoomTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxChildren;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxGuest;
        private DevExpress.XtraGrid.Columns.GridColumn colMinPaidAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDay;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colPacketName;
        private DevExpress.XtraGrid.Columns.GridColumn colPacketType;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private LookUpEdit boardLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colBoardId;
        private DevExpress.XtraGrid.Columns.GridColumn colMainBoard;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        public ContractEdit()
        {
            InitializeComponent();
            hotelLookUpEdit.Properties.DataSource = BelteTixMain.hotelList;
            hotelLookUpEdit.Properties.ValueMember = "RecId";
            hotelLookUpEdit.Properties.DisplayMember = "HotelName";
            seasonLookUpEdit.Properties.DataSource = BelteTixMain.SeasonList;
            seasonLookUpEdit.Properties.ValueMember = "RecId";
            seasonLookUpEdit.Properties.DisplayMember = "Code";
            currencyLookUpEdit.Properties.DataSource = BelteTixMain.currencyList;
            currencyLookUpEdit.Properties.ValueMember = "RecId";
            currencyLookUpEdit.Properties.DisplayMember = "CurencyCode";
            roomLookUpEdit.Properties.ValueMember = repositoryItemLookUpEdit1.ValueMember = "RecId";
            roomLookUpEdit.Properties.DisplayMember = repositoryItemLookUpEdit1.DisplayMember = "Remark";
            boardLookUpEdit.Properties.DataSource = repositoryItemLookUpEdit2.DataSource = BelteTixMain.BoardList;
            boardLookUpEdit.Properties.ValueMember = repositoryItemLookUpEdit2.ValueMember = "RecId";
            boardLookUpEdit.Properties.DisplayMember = repositoryItemLookUpEdit2.DisplayMember = "Code";
            hotelLookUpEdit.EditValueChanged += (s, e) => LoadHotelRooms();
            barButtonItem1.Caption = BelteTixMain.kelimeKontrol(this.Name, "Kaydet");
            barButtonItem2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Fiyatlar");
            barButtonItem3.Caption = BelteTixMain.kelimeKontrol(this.Name, "Oda Ekle");
            barButtonItem4.Caption = BelteTixMain.kelimeKontrol(this.Name, "Oda Sil");
            barButtonItem5.Caption = BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Ekle");
            barButtonItem6.Caption = BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Sil");
            foreach (var label in new[] { hotelLabelControl, seasonLabelControl, currencyLabelControl, stayBeginLabelControl, stayEndLabelControl, contractBeginLabelControl, contractEndLabelControl, remarkLabelControl, roomLabelControl, packetLabelControl, boardLabelControl })
                label.Text = BelteTixMain.kelimeKontrol(this.Name, label.Text);
        }

        /// <summary>The contract on the card (a new one until it is saved).</summary>
        public Contract Contract => oContract;

        /// <summary>
        /// Loads the contract recId (or starts a new one of the buy/sale kind buySale for ProductId
        /// when iIslem is Yeni) and shows the card modally.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int buySale = 0)
        {
            islem = iIslem;
            if (islem == islemTipi.Yeni)
            {
                // The first of the user's authorities for the contracts is the default, as the hotel card sets its own.
                oContract = new Contract { BuySale = buySale, HotelId = ProductId, State = State.Added, Authority = BelteTixMain.yetki("Contracts").Select(a => a.RecId).FirstOrDefault() };
            }
            else
            {
                oContract = BelteTixMain.rClient.GetContract(recId);
                if (oContract == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kontrat bulunamadı"));
                    return;
                }
            }
            FillEditors();
            refreshContract();
            if (iIslem == islemTipi.Izleme) barButtonItem1.Enabled = false;
            ShowDialog();
        }

        void FillEditors()
        {
            hotelLookUpEdit.EditValue = oContract.HotelId;
            seasonLookUpEdit.EditValue = oContract.SeasonId;
            currencyLookUpEdit.EditValue = oContract.CurrencyId;
            stayBeginDateEdit.EditValue = oContract.StayDateBegin;
            stayEndDateEdit.EditValue = oContract.StayDateEnd;
            contractBeginDateEdit.EditValue = oContract.ContractDate;
            contractEndDateEdit.EditValue = oContract.ContractDateEnd;
            remarkMemoEdit.EditValue = oContract.Remark;
        }

        /// <summary>Reloads the contract's room types, boards and packets from the store (a new contract shows the rooms and boards added so far).</summary>
        public void refreshContract()
        {
            if (oContract == null) return;
            if (oContract.RecId > 0)
            {
                oRoomTypes = BelteTixMain.rClient.GetContractRoomType(oContract.RecId);
                oPackets = BelteTixMain.rClient.GeContractPacketList(oContract.RecId);
                oBoardCosts = BelteTixMain.rClient.GetBoardCostList(oContract.RecId);
            }
            gridControl1.DataSource = oRoomTypes;
            gridControl2.DataSource = oPackets;
            gridControl3.DataSource = oBoardCosts;
        }

        /// <summary>Lists the chosen hotel's room types for the room choice and the room grid.</summary>
        void LoadHotelRooms()
        {
            int hotelId = Convert.ToInt32(hotelLookUpEdit.EditValue ?? 0);
            hotelRooms = hotelId == 0 ? new List<HotelRoomType>() : BelteTixMain.rClient.GetHotelRoomTypelist(hotelId);
            roomChoices = hotelRooms.Select(r => new MarketSelection { RecId = r.RecId, Remark = BelteTixMain.RoomTypeList.FirstOrDefault(t => t.RecId == r.RoomTypeId)?.Remark ?? r.Remark }).ToList();
            roomLookUpEdit.Properties.DataSource = roomChoices;
            repositoryItemLookUpEdit1.DataSource = roomChoices;
            gridControl1.RefreshDataSource();
        }

        /// <summary>Adds the chosen room type of the hotel to the contract's rooms, with its capacities.</summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            var hotelRoom = hotelRooms.FirstOrDefault(r => r.RecId == Convert.ToInt32(roomLookUpEdit.EditValue ?? 0));
            if (hotelRoom == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Oda tipi seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            oRoomTypes.Add(new ContractRoomType
            {
                ContractId = oContract.RecId, HotelId = hotelRoom.HotelId, HotelRoomTypeId = hotelRoom.RecId, BuySale = oContract.BuySale, State = State.Added,
                MaxAdult = hotelRoom.MaxAdult, MaxChildren = hotelRoom.MaxChildren, MaxGuest = hotelRoom.MaxGuest, MinPaidAdult = hotelRoom.MinPaidAdult,
            });
            gridControl1.RefreshDataSource();
        }

        /// <summary>Removes the focused room from the contract; a stored one is deleted with the next save.</summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e) => RemoveFocused(gridView1, oRoomTypes, deletedRooms, r => r.RecId);

        /// <summary>Removes the view's focused row from the contract's rows once the user agrees; a stored one (an id
        /// above 0) is marked deleted and kept in <paramref name="deleted"/> for the next save.</summary>
        void RemoveFocused<T>(DevExpress.XtraGrid.Views.Grid.GridView view, List<T> rows, List<T> deleted, Func<T, int> recId) where T : class, StateObject
        {
            if (!(view.GetFocusedRow() is T row)) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt silinsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            rows.Remove(row);
            if (recId(row) > 0)
            {
                row.State = State.Deleted;
                deleted.Add(row);
            }
            view.GridControl.RefreshDataSource();
        }

        /// <summary>Adds the chosen board to the contract's boards.</summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            int boardId = Convert.ToInt32(boardLookUpEdit.EditValue ?? 0);
            if (boardId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Pansiyon seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            oBoardCosts.Add(new BoardCost { ContractId = oContract.RecId, BoardId = boardId, State = State.Added });
            gridControl3.RefreshDataSource();
        }

        /// <summary>Removes the focused board from the contract; a stored one is deleted with the next save.</summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e) => RemoveFocused(gridView3, oBoardCosts, deletedBoards, b => b.RecId);

        /// <summary>Puts the changed room type in place of the one shown (or adds it).</summary>
        public void viewYenile(ContractRoomType room, bool refresh)
        {
            if (room == null) return;
            int idx = oRoomTypes.FindIndex(r => r.RecId == room.RecId);
            if (idx > -1) oRoomTypes[idx] = room; else oRoomTypes.Add(room);
            if (refresh) gridControl1.RefreshDataSource();
        }

        /// <summary>Focuses the room type row recId.</summary>
        public void viewKapatAc(int recId)
        {
            int idx = oRoomTypes.FindIndex(r => r.RecId == recId);
            if (idx > -1) gridView1.FocusedRowHandle = idx;
        }

        /// <summary>Reloads the room type recId from the store.</summary>
        public void BandRefresh(int recId)
        {
            viewYenile(BelteTixMain.rClient.GetContractRoomTypeById(recId), true);
        }

        public void GridRowRefresh()
        {
            gridControl1.RefreshDataSource();
            gridControl2.RefreshDataSource();
        }

        /// <summary>Shows the packet a promotion or board cost screen saved for this contract.</summary>
        public void PacketLoad(Packet packet)
        {
            if (packet == null) return;
            int idx = oPackets.FindIndex(p => p.RecId == packet.RecId);
            if (idx > -1) oPackets[idx] = packet; else oPackets.Add(packet);
            gridControl2.RefreshDataSource();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (hotelLookUpEdit.EditValue == null || Convert.ToInt32(hotelLookUpEdit.EditValue) == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (stayBeginDateEdit.EditValue != null && stayEndDateEdit.EditValue != null && stayEndDateEdit.DateTime < stayBeginDateEdit.DateTime)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bitiş tarihi başlangıç tarihinden önce olamaz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (contractBeginDateEdit.EditValue == null || contractEndDateEdit.EditValue == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış tarihlerini giriniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            oContract.HotelId = Convert.ToInt32(hotelLookUpEdit.EditValue);
            oContract.SeasonId = seasonLookUpEdit.EditValue == null ? (int?)null : Convert.ToInt32(seasonLookUpEdit.EditValue);
            oContract.CurrencyId = currencyLookUpEdit.EditValue == null ? (int?)null : Convert.ToInt32(currencyLookUpEdit.EditValue);
            oContract.StayDateBegin = stayBeginDateEdit.EditValue == null ? (DateTime?)null : stayBeginDateEdit.DateTime;
            oContract.StayDateEnd = stayEndDateEdit.EditValue == null ? (DateTime?)null : stayEndDateEdit.DateTime;
            oContract.ContractDate = contractBeginDateEdit.EditValue == null ? (DateTime?)null : contractBeginDateEdit.DateTime;
            oContract.ContractDateEnd = contractEndDateEdit.EditValue == null ? (DateTime?)null : contractEndDateEdit.DateTime;
            oContract.Remark = Convert.ToString(remarkMemoEdit.EditValue);
            if (oContract.RecId == 0)
            {
                oContract.State = State.Added;
                oContract.RecordDate = DateTime.Now;
                oContract.RecordUser = BelteTixMain.bizimUser?.UserCode;
            }
            else
            {
                oContract.State = State.Modified;
            }
            oContract.UpdateDate = DateTime.Now;
            oContract.UpdateUser = BelteTixMain.bizimUser?.UserCode;
            oContract.ContractRoomTypes = oRoomTypes.Concat(deletedRooms).ToList();
            oContract.BoardCosts = oBoardCosts.Concat(deletedBoards).ToList();
            returnMessage rM = BelteTixMain.rClient.UpdateContract(oContract);
            if (rM.ErrorType != 0)
            {
                XtraMessageBox.Show(rM.Message);
                return;
            }
            oContract.RecId = rM.RecId;
            oContract.State = State.Unchanged;
            deletedRooms.Clear();
            deletedBoards.Clear();
            islem = islemTipi.Duzeltme;
            if (CallerForm is HotelEdit hotelEdit) hotelEdit.ContractLoad(oContract);
            refreshContract();
        }

        /// <summary>Opens the prices of the focused room type.</summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!(gridView1.GetFocusedRow() is ContractRoomType room)) return;
            using (var frm = new ContractPrices())
            {
                frm.acanForm = this;
                frm.Show(islemTipi.Duzeltme, room.RecId, oContract);
            }
        }
    }
}
