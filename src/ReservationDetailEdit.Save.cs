using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    // The line card's save item: the line passes the quota and
    // stop-sale checks of the operator service card's save, the guests ticked in the card's guest grid become the
    // line's guests (as that card's save takes them), the line goes to the card that opened it (ReservationEdit or
    // ReservationOperatorEdit), whose datayenile takes it into the reservation, and the line card closes.
    public partial class ReservationDetailEdit
    {
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationBindingSource.EndEdit();
            gridView17.CloseEditor();
            if (!QuotaAndStopSaleTaken()) return;
            TakeGuests();
            saved = true;
            if (acanForm is ReservationEdit reservation)
                reservation.datayenile(oReservationDetail);
            else if (acanForm is ReservationOperatorEdit operatorReservation)
                operatorReservation.datayenile(oReservationDetail);
            Close();
        }

        /// <summary>The operator service card's checks before its save, with its messages: the quota of the line's buy
        /// contract (or the contract holding its quota, as this card's quota item asks for it) and room opens the quota
        /// window on the rule of that card, where Cancel keeps the line on its card; a stop sale over the stay's nights
        /// asks whether to go on, and No keeps it there.</summary>
        bool QuotaAndStopSaleTaken()
        {
            var buyContract = OtherContract.FirstOrDefault(r => r.RecId == oReservationDetail.BuyInvContractId);
            int quotaContract = buyContract?.QuotaContractId > 0 ? buyContract.QuotaContractId : oReservationDetail.BuyInvContractId.GetValueOrDefault(0);
            List<ContractQuotaControl> quota = BelteTixMain.rClient.CheckResQuota(quotaContract, oReservationDetail.BuyRoomTypeId ?? 9, oReservationDetail.BuyCheckinDate.Value, oReservationDetail.BuyCheckOutDate.Value, oRes.OperatorId.Value, oReservationDetail.BuyAccommodationType.GetValueOrDefault());
            if (quota.Any(r => r.Remark == "Kontenjan" && r.RoomNumber - r.Quota <= 0 && (r.RoomNumber > 0 || r.GroupType > 0)))
            {
                var window = new ResGuaranteQuota { oQuota = quota };
                if (window.ShowDialog() != DialogResult.OK)
                    return false;
            }
            // the check-out day is not a night stayed
            StopSaleByDate stop = BelteTixMain.rClient.StopSaleAny(oRes.OperatorId.Value, oReservationDetail.HotelId ?? -1, oReservationDetail.CheckinDate.Value, oReservationDetail.CheckOutDate.Value.AddDays(-1), oReservationDetail.RoomTypeId.GetValueOrDefault(), oReservationDetail.BuyAccommodationType.GetValueOrDefault(), 0, oReservationDetail.BoardId.GetValueOrDefault());
            return stop == null || XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Checkin tarihlerinde stop sale var devam edilsin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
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
