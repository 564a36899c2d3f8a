namespace BelteTix
{
    // The line card's save item, which the first commit leaves without a handler: the line goes to the
    // card that opened it (ReservationEdit or ReservationOperatorEdit), whose datayenile takes it into the
    // reservation, and the line card closes.
    public partial class ReservationDetailEdit
    {
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationBindingSource.EndEdit();
            saved = true;
            if (acanForm is ReservationEdit reservation)
                reservation.datayenile(oReservationDetail);
            else if (acanForm is ReservationOperatorEdit operatorReservation)
                operatorReservation.datayenile(oReservationDetail);
            Close();
        }
    }
}
