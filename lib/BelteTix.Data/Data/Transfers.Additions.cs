// Data-model types that the transfer, vehicle and flight screens use and the rest of the model lacks.
namespace BelteTix.Framework
{
    /// <summary>The success code the vehicle management screen compares returnMessage.ErrorType with.</summary>
    public static class ReturnMessageType
    {
        public const int Successful = 0;
    }

    /// <summary>The success code the transfer operation screen compares returnMessage.ErrorType with.</summary>
    public static class ErrorTypeCode
    {
        public const int Success = 0;
    }

    /// <summary>The success code the transfer-only list compares returnMessage.ErrorType with.</summary>
    public static class returnTypes
    {
        public const int Success = 0;
    }

    /// <summary>Why the service refused to cancel a transfer-only booking: its state (a business rule,
    /// 3) or the user's authority (no access, 5), as in ErrorTypeCodes.cs.</summary>
    public enum errorTypeList
    {
        Success = 0,
        Status = 3,
        Authority = 5,
    }
}
