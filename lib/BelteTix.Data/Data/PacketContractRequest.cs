// BelteTix.Data.PacketContractRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class PacketContractRequest
    {
        public DateTime BeginSaleDate { get; set; }
        public DateTime BeginStayDate { get; set; }
        public int CurrencyId { get; set; }
        public DateTime EndSaleDate { get; set; }
        public DateTime EndStayDate { get; set; }
        public int HotelId { get; set; }
        public bool IsIncludeBoard { get; set; }
        public List<int> Operators { get; set; }
    }
}
