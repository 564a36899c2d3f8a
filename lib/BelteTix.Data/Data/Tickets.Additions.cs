// Data-model types that the tour ticket screens (TicketList, TicketOwnerEdit) use and the rest of the model lacks.
using System;

namespace BelteTix.Data
{
    /// <summary>Kind of a tour charge (TourCharge.ChargeType): a ticket takes every charge of the first kind and those of
    /// the second kind that are necessary.</summary>
    public enum ChargeTypeEnum
    {
        TicketAndPersonelCharge = 1,
        OnlyTicketCharge = 2,
    }
}

namespace BelteTix.Framework
{
    /// <summary>returnMessage.ErrorType as the ticket screens name it: 0 is success.</summary>
    public enum EnuErrorType
    {
        SUCCESS = 0,
    }
}

namespace BelteTix.Samo.Data
{
    /// <summary>A guest of a stay in the operator's reservation system, as its customer list gives it.</summary>
    public class SamoCustomer
    {
        /// <summary>Surname and name, one space before the name.</summary>
        public string name { get; set; }
        /// <summary>MR, MRS, CHD, GRP or INF.</summary>
        public string human { get; set; }
        /// <summary>The reservation (claim) number.</summary>
        public int? claim { get; set; }
        public DateTime? born { get; set; }
        public string pserie { get; set; }
        public string pnumber { get; set; }
        public string comment { get; set; }
    }
}
