/*
 * Supplies the body of OpenWizard: FlightDateWizard is shown modally on the chosen flight, the
 * selected dates and the server's cabin classes, and is then disposed.
 */
using System.Collections.Generic;
using BelteTix.Data;

namespace BelteTix.Tickets
{
    public partial class FlightTicketManagement
    {
        partial void OpenWizard(List<FlightDate> selected)
        {
            using (var wizard = new FlightDateWizard { flightId = FlightId, fDates = selected, cabins = BelteTixMain.rClient.GetCabinClassList(), AcanForm = this })
                wizard.ShowDialog(this);
        }
    }
}
