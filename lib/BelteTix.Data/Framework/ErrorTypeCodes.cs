// BelteTix.Framework error codes: returnMessage.ErrorType is an int; the screens compare it with
// these named codes. 0 is success, 1 an error, 3 a business rule the user is shown.
namespace BelteTix.Framework
{
    /// <summary>
    /// Any name on its first line can serve as the success test; the remaining codes differ from 0,
    /// 1 and 3.
    /// </summary>
    public static class ErrorType
    {
        /// <summary>
        /// Every name on this line is 0, so comparing ErrorType with any of them gives the same
        /// result.
        /// </summary>
        public const int Success = 0, Succes = 0, Normal = 0, None = 0, NONE = 0, NoneError = 0, NoError = 0, noError = 0, OK = 0, Basarili = 0, NA = 0;
        public const int AlreadyExists = 4, NoAccess = 5;
    }

    public static class ErrorTypes
    {
        /// <summary>
        /// All six names are 0.
        /// </summary>
        public const int Success = 0, Normal = 0, None = 0, NoError = 0, Ok = 0, TransactionOk = 0;
    }

    public static class ErrorTypeEnum
    {
        /// <summary>
        /// Bilinmiyor is 1, the same value as enErrorTypes.Error.
        /// </summary>
        public const int NA = 0, Succes = 0, Bilinmiyor = 1;
    }

    public static class errorTypes
    {
        /// <summary>
        /// 3 is the business-rule code; the other classes hold no constant equal to it.
        /// </summary>
        public const int success = 0, Business = 3;
    }

    public static class enumError
    {
        public const int Basarili = 0;
    }

    public static class returnType
    {
        public const int Success = 0;
    }

    public static class eReturnMessage
    {
        public const int Success = 0;
    }

    public static class enErrorTypes
    {
        public const int Error = 1;
    }

    public static class ReturnErrorTypes
    {
        public const int Success = 0;
    }

    public static class ApplicationErrorType
    {
        public const int Success = 0;
    }

    public static class enumErrorType
    {
        public const int Successfull = 0, NoError = 0;
    }

    public static class enumResultErrorType
    {
        public const int None = 0;
    }

    public static class ErrorCode
    {
        public const int Success = 0, Successfull = 0;
    }

    public static class er
    {
        public const int NoError = 0;
    }

    public static class eErrorTypes
    {
        public const int EV_NO_ERROR = 0;
    }

    public static class eErrorType
    {
        public const int NoError = 0;
    }

    public static class Hata
    {
        public const int Basarili = 0;
    }
}
