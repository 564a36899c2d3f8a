// BelteTix.Framework.returnMessage: the answer of a Web API call that saves or checks something.
// ErrorType is 0 on success (see ErrorTypeCodes.cs); RecId is the id of the saved record.
namespace BelteTix.Framework
{
    public class returnMessage
    {
        public int ErrorType { get; set; }
        public string Message { get; set; }
        public string OtherMessage { get; set; }
        public int RecId { get; set; }
        public int RecType { get; set; }
        public string Vocuher { get; set; }
        public string VoucherPrefix { get; set; }
        public dynamic AppObject { get; set; }

        /// <summary>Codes some screens read off returnMessage itself.</summary>
        public static class ErrorTypes
        {
            public const int none = 0;
        }

        public static class ResultType
        {
            public const int Success = 0;
        }
        public string arfNo { get; set; }
        public int ExtraInt { get; set; }
        public int id { get; set; }
        public int Id { get; set; }
        public int OpsId { get; set; }
        public string voucher { get; set; }
    }
}
