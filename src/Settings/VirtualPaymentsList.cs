using System.Collections;

namespace BelteTix.Settings
{
    /// <summary>The card payments taken through the virtual POS (Sanal Pos Ödemeleri) in the dates.</summary>
    public class VirtualPaymentsList : FilterGridForm
    {
        public VirtualPaymentsList() : base("VirtualPaymentsList", "Sanal Pos Ödemeleri", "Ödeme Tarihi")
        {
        }

        protected override IList Query() => BelteTixMain.rClient.GetVirtualPayments(BeginDate, EndDate);
    }
}
