using System;
using System.Collections;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The guests (Info Müşteri Detayı) of the reservation lines that check in on the dates, of one
    /// operator or all: the customers the guides' info meetings are held for.</summary>
    public class GuideInfoCustomerDetailForm : FilterGridForm
    {
        internal readonly LookUpEdit operatorEdit = new LookUpEdit { Name = "operatorEdit" };

        public GuideInfoCustomerDetailForm() : base("GuideInfoCustomerDetailForm", "Info Müşteri Detayı", "Giriş Tarihi")
        {
            operatorEdit.Properties.DataSource = BelteTixMain.operatorList;
            operatorEdit.Properties.ValueMember = "RecId";
            operatorEdit.Properties.DisplayMember = "OperatorName";
            AddFilter("Operatör", operatorEdit);
        }

        protected override IList Query() => BelteTixMain.rClient.GetDetailCustomer(BeginDate, EndDate, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
            "", "", "", DateTime.MinValue, "", "", "", Convert.ToInt32(operatorEdit.EditValue ?? 0), "");
    }
}
