using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.ExcelImport
{
    // The importer members of GolfExcel that a golf sheet needs.
    public partial class GolfExcel
    {
        /// <summary>A golf sheet's contracts are read as ImportContract reads them.</summary>
        protected override ExcelDataObject GetContracts(string path) => ImportContract(path);

        /// <summary>A golf sheet has no kick-back block: nothing is read.</summary>
        public override ExcelDataObject ImportKb(string path) => new ExcelDataObject();

        /// <summary>A golf sheet has no early-booking block: nothing is read.</summary>
        public override ExcelDataObject ImportEB(string path) => new ExcelDataObject();

        /// <summary>The golf packages read by ImportSpo as packets of their course, one game period per row
        /// (game dates, tee times, hole and price); packages with errors are left out.</summary>
        public override List<Packet> ToPackets(ExcelDataObject data)
        {
            var packets = new List<Packet>();
            foreach (var it in data.Packets.Where(p => !p.ErrorMessages.Any()))
            {
                packets.Add(new Packet
                {
                    HotelId = Convert.ToInt32(it.Hotel),
                    BuySale = 0,
                    SalesDateBegin = it.BeginSaleDate as DateTime?,
                    SalesDateEnd = it.EndSaleDate as DateTime?,
                    StayDateBegin = it.BeginStayDate as DateTime?,
                    StayDateEnd = it.EndStayDate as DateTime?,
                    RecordUser = BelteTixMain.bizimUser?.UserCode,
                    RecordDate = DateTime.Now,
                    State = State.New,
                    GolfPacketPeriods = it.GolfPackets.Select(g => new GolfPacketPeriod
                    {
                        GameDateBegin = g.BeginDate,
                        GameDateEnd = g.EndDate,
                        TeeTimeBegin = g.TeeTimeBegin,
                        TeeTimeEnd = g.TeeTimeEnd,
                        GameTypeId = g.Hole,
                        Price = g.Price,
                        State = State.New,
                    }).ToList(),
                });
            }
            return packets;
        }
    }
}
