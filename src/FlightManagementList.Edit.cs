/*
 * Shows a FlightEdit card with FlightType 1, passing this list, and disposes it afterwards.
 */
namespace BelteTix
{
    public partial class FlightManagementList
    {
        partial void OpenFlightEdit(islemTipi action, int recId)
        {
            using (var card = new FlightEdit { FlightType = 1 })
                card.Show(action, recId, this);
        }
    }
}
