using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    // The line card's save item, which the first commit leaves without a handler: the guests ticked in the
    // card's guest grid become the line's guests (as the operator service card's save takes them), the line
    // goes to the card that opened it (ReservationEdit or ReservationOperatorEdit), whose datayenile takes it
    // into the reservation, and the line card closes.
    public partial class ReservationDetailEdit
    {
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationBindingSource.EndEdit();
            gridView17.CloseEditor();
            TakeGuests();
            saved = true;
            if (acanForm is ReservationEdit reservation)
                reservation.datayenile(oReservationDetail);
            else if (acanForm is ReservationOperatorEdit operatorReservation)
                operatorReservation.datayenile(oReservationDetail);
            Close();
        }

        /// <summary>A ticked guest is on the line with the transfers and extra services the grid gives it; an
        /// unticked one leaves it (a stored link is marked deleted).</summary>
        void TakeGuests()
        {
            foreach (PCustomer guest in Custom)
            {
                var link = oReservationDetail.ReservationDetailCustomers.FirstOrDefault(r => r.CustomerId == guest.CustomerID && r.State != State.Deleted);
                if (!guest.check)
                {
                    if (link != null && link.RecId > 0) link.State = State.Deleted;
                    else if (link != null) oReservationDetail.ReservationDetailCustomers.Remove(link);
                    continue;
                }
                if (link == null)
                    oReservationDetail.ReservationDetailCustomers.Add(link = new ReservationDetailCustomer { ReservationDetailId = oReservationDetail.RecId, CustomerId = guest.CustomerID, State = State.Added });
                else if (link.RecId > 0)
                    link.State = State.Modified;
                link.Customer = guest.customer;
                link.SrcFlightId = guest.SrcFlightId;
                link.SrcHotelId = guest.SrcHotelId;
                link.SrcRegionId = guest.SrcRegionId;
                link.SrcTransfer = guest.SrcTransfer;
                link.SrcTransferDate = guest.SrcTransferDate;
                link.SrcTransferType = guest.SrcTransferType;
                link.TrgFlightId = guest.TrgFlightId;
                link.TrgHotelId = guest.TrgHotelId;
                link.TrgRegionId = guest.TrgRegionId;
                link.TrgTransfer = guest.TrgTransfer;
                link.TrgTransferDate = guest.TrgTransferDate;
                link.TrgTransferType = guest.TrgTransferType;
                link.ReservationExtraServices = guest.ExtraServices;
            }
        }
    }
}
