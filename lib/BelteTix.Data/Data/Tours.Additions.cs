// Data-model types that the tour, ticket, guide, shop and payment screens use and the rest of the model lacks.
namespace BelteTix.Data
{
    /// <summary>The row shape of GuideOperation's vehicle binding source (bound to the type, no rows).</summary>
    public class Vehicle2 { }
}

namespace BelteTix.Data.Enum
{
    /// <summary>Side of a contract's prices (a contract's BuySale: 0 buying).</summary>
    public enum e_LapseRate
    {
        BuyLapseRate = 0,
    }

    /// <summary>Quota kind of a packet: on request (new contract items otherwise carry 1, on quota).</summary>
    public enum e_QuotaType
    {
        OnRequest = 0,
    }

    /// <summary>Where a record came from (0: entered on its screen).</summary>
    public enum RecordSource
    {
        Excel = 1,
        ExcelDDoc = 2,
        FRKLC = 3,
    }
}
