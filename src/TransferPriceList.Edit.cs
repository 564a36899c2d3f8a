/*
 * Opens a TransferPriceEdit for the given action, record and buy/sell side, disposing it once Show
 * returns.
 */
namespace BelteTix
{
    public partial class TransferPriceList
    {
        partial void OpenTransferPriceEdit(islemTipi action, int recId, byte buySale)
        {
            using (var card = new TransferPriceEdit())
                card.Show(action, recId, buySale);
        }
    }
}
