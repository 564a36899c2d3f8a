/*
 * Fetches the packets of the contract focused in the source contract grid and binds them to the
 * source packet binding source while the shared splash wait form is up. A packet whose id is
 * already in packetSourceIds gets that id as its SourceId, and every other packet gets 0. Every
 * packet also has its remark, integration status and buy packet id cleared before binding.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Import
{
    public partial class ImportContractForm : DevExpress.XtraEditors.XtraForm
    {
        void MonitorPackets()
        {
            // The wait form opens only if it is not already visible, and the finally block closes
            // it even when the fetch throws.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();
            try
            {

            BuyContractInfo contract = (BuyContractInfo)this.gcv_SourceContract.GetFocusedRow();

            // With no focused contract nothing is fetched, so the binding source keeps its
            // previous data.
            if (contract != null)
            {
                // The logged-in user's RecId is the only operator in the request filter.
                List<int> op_id = new List<int> { loginResponse.RecId };
                PacketRequest request = new PacketRequest
                {
                    HotelId = contract.HotelId,
                    BuySale = 1,
                    Operators = op_id,
                    SeasonId = 0,
                    IsActive = false,
                    ContractId = contract.RecId,
                    CurrencyId = 0
                };
                request.IntStatus = PacketSendStatus.Alinmamis;

                sourcePackets = client.GetPacketList(request);

                foreach (var pp in sourcePackets)
                {
                    pp.SourceId = 0;
                    // Example: if packetSourceIds holds 12, packet 12 gets SourceId 12 while
                    // packet 13 keeps 0.
                    if (packetSourceIds.Contains(pp.RecId))
                    {
                        pp.SourceId = pp.RecId;
                        pp.GroupRemark = "";
                        pp.IntegrationStatus = 0;
                        pp.BuyPacktetId = 0;
                    }
                }

                sourcePackets.ForEach(p => p.GroupRemark = "");
                sourcePackets.ForEach(p => p.IntegrationStatus = 0);
                sourcePackets.ForEach(p => p.BuyPacktetId = 0);
                // Binding comes last, so the grid shows only the reset values.
                bs_SourcePacket.DataSource = sourcePackets;
            }

            }
            finally
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
            }
        }
    }
}
