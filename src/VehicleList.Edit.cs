/*
 * Opens the vehicle card for the given action and record id.
 */
namespace BelteTix
{
    public partial class VehicleList
    {
        partial void OpenVehicleEdit(islemTipi action, int recId)
        {
            // The card is disposed as soon as Show returns.
            using (var card = new VehicleEdit())
                card.Show(action, recId);
        }
    }
}
