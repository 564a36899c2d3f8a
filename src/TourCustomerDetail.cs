using System.Collections;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The customers of the tickets (Müşteri Bilet Listesi) whose tour date lies in the dates,
    /// of one tour or all: ticket, tour, date, hotel, room, voucher and the customer.</summary>
    public class TourCustomerDetail : FilterGridForm
    {
        internal readonly LookUpEdit tourEdit = new LookUpEdit { Name = "tourEdit" };

        public TourCustomerDetail() : base("TourCustomerDetail", "Müşteri Bilet Listesi", "Tur Tarihi")
        {
            tourEdit.Properties.DataSource = BelteTixMain.tourList;
            tourEdit.Properties.ValueMember = "RecId";
            tourEdit.Properties.DisplayMember = "TourName";
            AddFilter("Tur", tourEdit);
        }

        protected override IList Query() => BelteTixMain.rClient.GetTourCustomerDetails(BeginDate, EndDate, System.Convert.ToInt32(tourEdit.EditValue ?? 0));
    }
}
