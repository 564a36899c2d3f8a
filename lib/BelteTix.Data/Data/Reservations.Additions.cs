// Data-model pieces the reservation, stop-sale and search screens use (second round of the
// reservations area): enums and code classes the screens compare with, and the records of the
// hotel-information service's stop/free-sale notices.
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
