using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// The packet list (promotions, SPOs, kick-backs and board costs of the hotels): the filter panel
    /// (hotels, markets, operators, operator groups, buy/sale, active only, sale, stay and check-in
    /// dates) and the list it fills. MainForm opens it; its other pieces hold the
    /// editing, mailing, export and validity handlers.
    /// </summary>
    public partial class PacketList
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>The choices of the four popups: hotels, markets, operators and operator groups.</summary>
        private List<ContractEdit.MarketSelection> HotelView = new List<ContractEdit.MarketSelection>();
        private List<ContractEdit.MarketSelection> MarketView = new List<ContractEdit.MarketSelection>();
        private List<ContractEdit.MarketSelection> OperatorView = new List<ContractEdit.MarketSelection>();
        private List<ContractEdit.MarketSelection> GroupView = new List<ContractEdit.MarketSelection>();
        /// <summary>The packets listed.</summary>
        private List<BuyPacketInfo> oList = new List<BuyPacketInfo>();
        private int category;
        private List<ExchangeRate> oExchangeRate = new List<ExchangeRate>();
        private List<EmailTemplate> templates = new List<EmailTemplate>();
        /// <summary>Whether the validity date chosen is a beginning (true) or an end.</summary>
        private bool begin;

        public PacketList()
        {
            InitializeComponent();
            // The grid style choices are kept under this key (see PacketList_FormClosing).
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BelteTix\Package");
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            HotelView = BelteTixMain.hotelList.Select(h => new ContractEdit.MarketSelection { RecId = h.RecId, Remark = h.HotelName }).ToList();
            MarketView = BelteTixMain.MarketList.Where(m => m.ParentId.GetValueOrDefault() > 0).Select(m => new ContractEdit.MarketSelection { RecId = m.RecId, Remark = m.Code }).ToList();
            OperatorView = BelteTixMain.operatorList.Select(o => new ContractEdit.MarketSelection { RecId = o.RecId, Remark = o.OperatorCode }).ToList();
            GroupView = BelteTixMain.OperatorPriceGroupList.Select(g => new ContractEdit.MarketSelection { RecId = g.RecId, Remark = g.Code }).ToList();
            gridControl2.DataSource = HotelView;
            gridControl21.DataSource = MarketView;
            gridControl15.DataSource = OperatorView;
            gridControl22.DataSource = GroupView;
            templates = BelteTixMain.rClient.GetEmailTemplateList();
            templateBinding.DataSource = templates;
            oExchangeRate = BelteTixMain.rClient.GetExchangeRatelist().Where(r => r.ExchangeDate.Date == DateTime.Today).ToList();
            chActivePacket.Checked = true;
            buyCheckEdit.Checked = true;
            saleCheckEdit.Checked = true;
            buyPacketInfoBindingSource.DataSource = oList;
        }

        /// <summary>The packets listed.</summary>
        public List<BuyPacketInfo> Packets => oList;

        /// <summary>Lists the packets the filters choose.</summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            var hotels = HotelView.Where(h => h.Check).Select(h => h.RecId).ToList();
            int hotel = Convert.ToInt32(searchLookUpEdit3.EditValue ?? 0);
            if (hotel > 0) hotels = new List<int> { hotel };
            var request = new PacketRequest { IsActive = chActivePacket.Checked, Operators = ReturnOperatorList() };
            var found = (hotels.Count == 0 ? new List<int> { 0 } : hotels)
                .SelectMany(h => BelteTixMain.rClient.GetPacketList(new PacketRequest { HotelId = h, IsActive = request.IsActive, Operators = request.Operators }));
            found = found.Where(p => (p.BuySale.GetValueOrDefault() == 0 && buyCheckEdit.Checked) || (p.BuySale.GetValueOrDefault() == 1 && saleCheckEdit.Checked));
            found = Between(found, p => p.SalesDateBegin, p => p.SalesDateEnd, saleDateBegin, saleDateEnd);
            found = Between(found, p => p.StayDateBegin, p => p.StayDateEnd, stayDateBegin, stayDateEnd);
            oList = found.OrderBy(p => p.HotelId).ThenBy(p => p.PacketType).ThenBy(p => p.SalesDateBegin).ToList();
            buyPacketInfoBindingSource.DataSource = oList;
            gridControl1.RefreshDataSource();
        }

        /// <summary>The packets whose period [begin, end] meets the dates chosen (an empty date does not limit).</summary>
        static IEnumerable<BuyPacketInfo> Between(IEnumerable<BuyPacketInfo> rows, Func<BuyPacketInfo, DateTime?> begin, Func<BuyPacketInfo, DateTime?> end, DateEdit from, DateEdit to)
        {
            DateTime? f = from.EditValue == null ? (DateTime?)null : from.DateTime.Date;
            DateTime? t = to.EditValue == null ? (DateTime?)null : to.DateTime.Date;
            return rows.Where(p => (f == null || end(p) == null || end(p).Value.Date >= f) && (t == null || begin(p) == null || begin(p).Value.Date <= t));
        }

        /// <summary>The packets of the rows selected in the list go into selectedPackets.</summary>
        private void DoSelectRows()
        {
            selectedPackets = bandedGridView1.GetSelectedRows().Select(h => bandedGridView1.GetRow(h) as BuyPacketInfo).Where(p => p != null).ToList();
        }

        /// <summary>Whether the machine has a network to mail through.</summary>
        private bool IsConnected() => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
    }
}
