/*
 * Lists the contracts of either the golf course cards or every other card, chosen by ProductType,
 * with the packets of the focused contract in a grid below. The base list form does the rows
 * through LoadRows, SaveRow, DeleteRow and Edit. The packet grid is reloaded whenever the focused
 * contract changes. The packet bar offers one new-packet button per entry of kinds, plus edit and
 * delete. Edit and delete are checked against the rights of the packet kind. Editors are opened by
 * name with this list as acanForm, and a saved packet comes back through PacketHelp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The hotel contracts (Kontrat), or, opened for golf, the golf course contracts: the
    /// contracts of the cards of the list's product type, and under them the packets (promotions) of
    /// the focused contract. New, Edit and View open the contract card (ContractEdit); the packet bar
    /// opens the promotion screens, which hand the saved packet back through PacketHelp.</summary>
    public class ContractList : CodeListForm<Contract>
    {
        /// <summary>A price ratio and how many periods have it (the golf price import counts them to
        /// find the usual multiplier of a room).</summary>
        public class carpan
        {
            public double? multiplayer { get; set; }
            public int say { get; set; }
        }

        /// <summary>A kind of packet: its PacketType, caption, rights name and the screen that edits it.</summary>
        class PacketKind
        {
            /// <summary>
            /// Type is matched against a packet's PacketType, FormName is the rights name checked
            /// by PacketAllowed, and Editor is the form name opened by OpenPacket.
            /// </summary>
            public int Type;
            public string Caption, FormName, Editor;
        }

        /// <summary>
        /// No kind has Type 5. So a packet whose PacketType is 5 or any other unlisted value gets
        /// no new-packet button, and edit or delete on it does nothing.
        /// </summary>
        static readonly PacketKind[] kinds =
        {
            new PacketKind { Type = 0, Caption = "Aksiyon (SPO)", FormName = "Spoes", Editor = "SpoEdit" },
            new PacketKind { Type = 1, Caption = "Early Booking", FormName = "EB", Editor = "EarlyEdit" },
            new PacketKind { Type = 2, Caption = "Kick Back", FormName = "KB", Editor = "KıckBackEdit" },
            new PacketKind { Type = 3, Caption = "Day Promotion", FormName = "DAY", Editor = "DayPromotion" },
            new PacketKind { Type = 4, Caption = "Diğer Paket", FormName = "OP", Editor = "OtherPromotion" },
            new PacketKind { Type = 6, Caption = "Pansiyon Farkı", FormName = "BoardCost", Editor = "BoardCostEdit" },
        };

        /// <summary>
        /// Hotel unless set before the list loads; Golf and GolfOyun both switch it to the golf
        /// course cards.
        /// </summary>
        public ProductType ProductType { get; set; } = ProductType.Hotel;

        protected internal readonly GridControl packetGrid = new GridControl { Name = "packetGrid", Dock = DockStyle.Bottom, Height = 180 };
        protected internal readonly GridView packetView = new GridView();
        protected internal readonly Bar packetBar = new Bar();
        protected internal readonly BarSubItem newPacketItem = new BarSubItem { Caption = "Yeni Paket" };
        protected internal readonly BarButtonItem editPacketItem = new BarButtonItem { Caption = "Paket Düzelt" };
        protected internal readonly BarButtonItem deletePacketItem = new BarButtonItem { Caption = "Paket Sil" };
        List<BuyPacketInfo> packets = new List<BuyPacketInfo>();

        /// <summary>
        /// HotelId, SeasonId and CurrencyId take their lookups from the same shared lists the
        /// contract card binds.
        /// </summary>
        public ContractList() : base("Contracts", "Kontrat", null,
            new CodeField("RecId", "No"),
            new CodeField("HotelId", "Otel") { LookupSource = () => BelteTixMain.hotelList, DisplayMember = "HotelName" },
            new CodeField("SeasonId", "Sezon") { LookupSource = () => BelteTixMain.SeasonList, DisplayMember = "Code" },
            new CodeField("CurrencyId", "Döviz") { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" },
            new CodeField("StayDateBegin", "Başlangıç"),
            new CodeField("StayDateEnd", "Bitiş"),
            new CodeField("Remark", "Açıklama"))
        {
            // A grid built in code needs its view in ViewCollection and as MainView before it
            // shows rows.
            packetGrid.MainView = packetView;
            packetGrid.ViewCollection.Add(packetView);
            packetView.GridControl = packetGrid;
            // Packets are not edited in the grid; a double click or the edit button opens the
            // packet's own screen.
            packetView.OptionsBehavior.Editable = false;
            int index = 0;
            // The running index gives each column the order it has in this list.
            foreach (var c in new[] { ("RecId", "No"), ("PacketName", "Paket"), ("PacketType", "Tip"), ("StayDateBegin", "Konaklama Başlangıç"), ("StayDateEnd", "Konaklama Bitiş"), ("SalesDateBegin", "Satış Başlangıç"), ("SalesDateEnd", "Satış Bitiş") })
                packetView.Columns.Add(new GridColumn { FieldName = c.Item1, Caption = c.Item2, Visible = true, VisibleIndex = index++ });
            packetView.DoubleClick += (s, e) => EditPacket();
            Controls.Add(packetGrid);

            barManager1.Bars.Add(packetBar);
            packetBar.BarName = "Packets";
            packetBar.DockStyle = BarDockStyle.Top;
            foreach (var kind in kinds)
            {
                // The kind travels in Tag, so one handler shape serves every button.
                var item = new BarButtonItem { Caption = kind.Caption, Tag = kind };
                item.ItemClick += (s, e) => NewPacket((PacketKind)e.Item.Tag);
                barManager1.Items.Add(item);
                newPacketItem.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            // Each item is registered with the bar manager before it is linked into the packet
            // bar.
            foreach (BarItem item in new BarItem[] { newPacketItem, editPacketItem, deletePacketItem })
            {
                barManager1.Items.Add(item);
                packetBar.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            editPacketItem.ItemClick += (s, e) => EditPacket();
            deletePacketItem.ItemClick += (s, e) => DeletePacket();
            gridView1.FocusedRowChanged += (s, e) => LoadPackets();
            // The golf caption is set only for ProductType.Golf. LoadPackets runs once here for
            // the contract focused when the list opens.
            Load += (s, e) => { if (ProductType == ProductType.Golf) Text = "Golf Kontrat"; LoadPackets(); };
        }

        bool Golf => ProductType == ProductType.Golf || ProductType == ProductType.GolfOyun;

        /// <summary>The cards of the list's product type: golf courses, or every other card.</summary>
        List<int> Hotels() => BelteTixMain.rClient.GetHotellist().Where(h => ((h.IsProduct ?? 0) == (int)ProductType.Activity) == Golf).Select(h => h.RecId).ToList();

        protected override List<Contract> LoadRows() => BelteTixMain.rClient.GetContractsOfHotels(Hotels());
        protected override returnMessage SaveRow(Contract row) => BelteTixMain.rClient.UpdateContract(row);
        protected override returnMessage DeleteRow(Contract row) => BelteTixMain.rClient.DelteContract(row.RecId);

        /// <summary>
        /// The contract card gets this list as CallerForm and the list's ProductType before it
        /// opens on the row's RecId.
        /// </summary>
        protected override void Edit(Contract row, islemTipi action) =>
            RecordEditors.Open(this, "ContractEdit", editor =>
            {
                RecordEditors.Set(editor, "ProductType", ProductType);
                RecordEditors.Set(editor, "CallerForm", this);
            }, action, row.RecId);

        /// <summary>The packets of the focused contract.</summary>
        void LoadPackets()
        {
            var contract = FocusedRow;
            // With no focused contract the grid is bound to an empty list.
            packets = contract == null ? new List<BuyPacketInfo>() : BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = contract.RecId });
            packetGrid.DataSource = packets;
            packetView.RefreshData();
        }

        /// <summary>Shows the packet a promotion or board cost screen saved for the focused contract:
        /// the row of that packet is replaced, or added when it is new.</summary>
        public void PacketHelp(Packet packet)
        {
            // A packet of another contract, or one saved while no contract is focused, is ignored.
            if (packet == null || FocusedRow == null || packet.ContractId != FocusedRow.RecId) return;
            // The grid holds BuyPacketInfo rows, not Packet, so the contract's list is fetched
            // again and the saved packet's row is picked from it. If it is not there, nothing
            // changes.
            var row = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = FocusedRow.RecId }).FirstOrDefault(p => p.RecId == packet.RecId);
            if (row == null) return;
            int index = packets.FindIndex(p => p.RecId == packet.RecId);
            if (index > -1) packets[index] = row; else packets.Add(row);
            packetGrid.DataSource = packets;
            packetView.RefreshData();
        }

        /// <summary>
        /// An empty message from SecControl means the action is allowed. Otherwise the message is
        /// shown and false returned.
        /// </summary>
        bool PacketAllowed(PacketKind kind, int authority, islemTipi action)
        {
            // The packet's own Authority is passed, with null taken as 0.
            string message = BelteTixMain.SecControl(kind.FormName, authority, action);
            if (message.Length == 0) return true;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        void OpenPacket(PacketKind kind, islemTipi action, int recId, Contract contract)
        {
            // The editor gets the action, the packet id, the contract's hotel (0 if null), its
            // buy/sale kind as a short (0 if null) and the contract id, in that order.
            RecordEditors.Open(this, kind.Editor, editor => RecordEditors.Set(editor, "acanForm", this),
                action, recId, contract.HotelId ?? 0, (short)(contract.BuySale ?? 0), contract.RecId);
        }

        void NewPacket(PacketKind kind)
        {
            var contract = FocusedRow;
            if (contract == null) return;
            // A new packet opens with id 0 for the focused contract; without one nothing happens.
            OpenPacket(kind, islemTipi.Yeni, 0, contract);
        }

        BuyPacketInfo FocusedPacket => packetView.GetFocusedRow() as BuyPacketInfo;

        void EditPacket()
        {
            var packet = FocusedPacket;
            var kind = packet == null ? null : kinds.FirstOrDefault(k => k.Type == packet.PacketType);
            // Nothing opens for an unknown packet type, when no contract is focused, or when the
            // rights check fails.
            if (kind == null || FocusedRow == null || !PacketAllowed(kind, packet.Authority ?? 0, islemTipi.Duzeltme)) return;
            OpenPacket(kind, islemTipi.Duzeltme, packet.RecId, FocusedRow);
        }

        void DeletePacket()
        {
            var packet = FocusedPacket;
            var kind = packet == null ? null : kinds.FirstOrDefault(k => k.Type == packet.PacketType);
            // Rights are checked before the user is asked, so a denied user never sees the
            // question.
            if (kind == null || !PacketAllowed(kind, packet.Authority ?? 0, islemTipi.Iptal)) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt silinsin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            var answer = BelteTixMain.rClient.DeletePacket(packet.RecId);
            if (answer.ErrorType != 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message), BelteTixMain.kelimeKontrol(Name, "Kayıt Silinemedi..."), MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The packets are reloaded whether or not the delete succeeded, so the grid shows what
            // the server holds.
            LoadPackets();
        }
    }
}
