// BelteTix.Data additions for the payments and collections screen (PayRecControlList): the kind of
// a payment record and the result code its imports compare a save with.
namespace BelteTix.Data
{
    /// <summary>CollectPayment.ProcessType: 0-5 are the PayProcessTypeList entries (Normal, EB,
    /// Transfer, Extra, HandingFee, Katalog); DocumentControl marks a document check record, which is
    /// not a payment and is kept when the payments of a document are deleted.</summary>
    public enum ECollectPaymentType
    {
        DocumentControl = 6,
    }

    /// <summary>The ErrorType of a successful save (returnMessage.ErrorType 0).</summary>
    public static class spResult
    {
        public const int Success = 0;
    }
}
