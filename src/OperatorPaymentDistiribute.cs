using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    /// <summary>Spreads one amount paid by or to the operatör over the chosen invoice lines (in list
    /// order, each up to its open balance): the group payment dialog in its split-total mode. The side
    /// (payment or collection) is that of the lines.</summary>
    public partial class OperatorPaymentDistiribute : CollectPaymentEditGroup
    {
        public List<PayRecControl> controls
        {
            get => fatutaIdleri;
            set { fatutaIdleri = value; ColPay = (byte)(value.FirstOrDefault()?.BuySale ?? 0); }
        }

        public OperatorPaymentDistiribute()
        {
            Name = "OperatorPaymentDistiribute";
            Load += OperatorPaymentDistiribute_Load;
        }

        private void OperatorPaymentDistiribute_Load(object sender, EventArgs e)
        {
            Text = BelteTixMain.kelimeKontrol(Name, "Operatör " + (ColPay == 0 ? "Ödeme" : "Tahsilat") + " Dağıtımı");
            splitTotalCheck.Checked = true;
        }
    }
}
