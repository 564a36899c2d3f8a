/*
 * Shows a FlightEdit card with FlightType 0, disposing it when Show returns.
 */
namespace BelteTix
{
    public partial class FlightList
    {
        partial void OpenFlightEdit(islemTipi action, int recId)
        {
            using (var card = new FlightEdit { FlightType = 0 })
                card.Show(action, recId, this);
        }
    }
}
