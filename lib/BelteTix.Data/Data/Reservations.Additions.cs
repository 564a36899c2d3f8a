// Data-model pieces the reservation, stop-sale and search screens use: enums and code classes the
// screens compare with, and the records of the hotel-information service's stop/free-sale notices.
using System;
using System.Collections.Generic;

namespace BelteTix.Data
{
    /// <summary>The send state of a contract, packet or stop sale towards an operator's system.</summary>
    public enum PacketSendStatus
    {
        All,
        WaitForDef,
        Sending,
        Gönderiyor,
        Done,
        Succeed,
        Success,
        Aktarıldı,
        Error,
        Failed,
        ReserveError,
        Aktarılamadı,
        TransferToProduction,
        OtelSistemi,
        UseOld,
        Alinmamis,
    }

    /// <summary>The sale status codes of a reservation line (its ReservationType): a sale, a change
    /// (matched to an earlier sale) and a cancellation.</summary>
    public enum Npr1250 : byte
    {
        Satis = 1,
        Eslestirme = 2,
        Iptal = 3,
    }

    /// <summary>The service kinds of a reservation line's price rows (InvoiceCalcControl.ServiceType) that the
    /// special price screen names: 4 is the hotel's extras.</summary>
    public enum SalesSource
    {
        OtelEkstresi = 4,
    }

    /// <summary>A night of a contract room: its price and the accommodation kind of its period.</summary>
    public class ContractBasePrice
    {
        public DateTime PriceDate { get; set; }
        public double? ContractPrice { get; set; }
        public int? AccommodationType { get; set; }
    }

    /// <summary>The answer of a bulk change of a reservation line: the service's message and the line as priced again.</summary>
    public class ReservationChangeResult
    {
        public BelteTix.Framework.returnMessage Message { get; set; }
        public InvoiceCalcRow RowInfo { get; set; }
    }

    /// <summary>The golf price found for a game: the packet (contract) and its agency price.</summary>
    public class GolfContractInfo
    {
        public int? ContractId { get; set; }
        public decimal AgencyPrice { get; set; }
    }

    /// <summary>A hotel as the hotel-information service names it in a notice.</summary>
    public class InformationHotel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A market of the hotel-information service.</summary>
    public class InformationMarket
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A room type of a notice with the accommodations (adult counts) it stops.</summary>
    public class InformationRoomType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Check { get; set; }
        public List<int> Accomodations { get; set; } = new List<int>();
    }
}

namespace BelteTix.Framework
{
    /// <summary>returnMessage.ErrorType codes as the stop-sale list compares them.</summary>
    public static class returnErrorType
    {
        public const int noError = 0;
    }

    /// <summary>returnMessage.ErrorType codes as the reservation list compares them; an error is the
    /// code the service answers a refused call with.</summary>
    public static class returnErrorTypes
    {
        public const int Noerror = 0, Error = 3;
    }
}
