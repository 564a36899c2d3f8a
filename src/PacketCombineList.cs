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
    /// The combinations of a packet (a promotion, SPO or board cost just saved): the hotel's other
    /// packets of the same side that apply to the packet's operators, each ticked when it may be used
    /// together with this packet. The promotion screens open it after a save or from their
    /// combination item (Owner, SeasonId, ActivePackets, PacketBindingStyle, then Show(packet,
    /// operatorIds)); Kaydet stores the ticked packets as the packet's combinations.
    /// </summary>
    public partial class PacketCombineList : XtraForm
    {
        /// <summary>One of the hotel's other packets, ticked when it combines with the packet.</summary>
        public class CombineRow
        {
            public bool Check { get; set; }
            public int RecId { get; set; }
            public int ContractId { get; set; }
            public string PacketName { get; set; }
            public string Code3 { get; set; }
            public DateTime? SalesDateBegin { get; set; }
            public DateTime? SalesDateEnd { get; set; }
            public DateTime? StayDateBegin { get; set; }
            public DateTime? StayDateEnd { get; set; }
        }

        private Packet oPacket;
        private List<CombineRow> rows = new List<CombineRow>();

        /// <summary>Opened for a SPO (set by the SPO screen).</summary>
        public bool board { get; set; }
        /// <summary>Opened for a board cost (set by the board cost screen).</summary>
        public bool spo { get; set; }
        /// <summary>Opened from the screen's combination item for a packet already saved.</summary>
        public bool IsForceSave { get; set; }
        /// <summary>The packet's operators changed: its earlier combinations no longer hold and none starts ticked.</summary>
        public bool NotCombination { get; set; }
        /// <summary>Only packets whose sale period has not ended are offered.</summary>
        public bool ActivePackets { get; set; }
        /// <summary>The opener's packet binding style, as the opener has it.</summary>
        public byte PacketBindingStyle { get; set; }
        /// <summary>Only packets of this season are offered (0: every season).</summary>
        public int SeasonId { get; set; }

        public PacketCombineList()
        {
            InitializeComponent();
            barButtonItem1.Caption = BelteTixMain.kelimeKontrol(this.Name, "Kaydet");
            barButtonItem2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Kapat");
        }

        /// <summary>The rows the list offers.</summary>
        public List<CombineRow> Rows => rows;

        /// <summary>Lists the hotel's other packets of the packet's side for the operators and shows the list modally over its owner.</summary>
        public void Show(Packet packet, List<int> operatorIds)
        {
            oPacket = packet;
            var combined = NotCombination ? new List<int>() : BelteTixMain.rClient.GetPacketIdListForImportCombination(packet.RecId);
            rows = BelteTixMain.rClient.GetHotelPackets(packet.HotelId.GetValueOrDefault(), operatorIds ?? new List<int>(), null, packet.BuySale.GetValueOrDefault())
                .Where(p => p.RecId != packet.RecId)
                .Where(p => SeasonId <= 0 || p.SeasonId.GetValueOrDefault() == SeasonId)
                .Where(p => !ActivePackets || p.SalesDateEnd == null || p.SalesDateEnd.Value.Date >= DateTime.Today)
                .Select(p => new CombineRow
                {
                    Check = combined.Contains(p.RecId),
                    RecId = p.RecId,
                    ContractId = p.ContractId.GetValueOrDefault(),
                    PacketName = p.PacketName,
                    Code3 = p.Code3,
                    SalesDateBegin = p.SalesDateBegin,
                    SalesDateEnd = p.SalesDateEnd,
                    StayDateBegin = p.StayDateBegin,
                    StayDateEnd = p.StayDateEnd,
                }).ToList();
            Text = BelteTixMain.kelimeKontrol(this.Name, "Kombine") + ": " + packet.PacketName;
            gridControl1.DataSource = rows;
            ShowDialog(Owner);
        }

        /// <summary>Stores the ticked packets as the packet's combinations (the earlier ones are replaced).</summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            var combinations = rows.Where(r => r.Check).Select(r => new Combination
            {
                BuySale = oPacket.BuySale.GetValueOrDefault(),
                HotelId = oPacket.HotelId.GetValueOrDefault(),
                OtherPacketId = oPacket.RecId,
                PacketId = r.RecId,
                ContactId = r.ContractId,
                State = State.Insert,
            }).ToList();
            returnMessage rm = BelteTixMain.rClient.UpdateCombineList(combinations, oPacket.RecId, oPacket.BuySale.GetValueOrDefault(), oPacket.HotelId.GetValueOrDefault());
            if (rm.ErrorType != ErrorType.Success)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rm.Message), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
    }
}
