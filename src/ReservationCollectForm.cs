using System;
using System.Collections;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Reservation collections (Rezervasyon Tahsilat): the reservations beginning in the dates
    /// (or of a voucher) with their sale amount, what was collected and the balance; a collection of the
    /// focused reservation is entered with its amount, currency, date and document number, and may not
    /// be more than the balance.</summary>
    public class ReservationCollectForm : FilterGridForm
    {
        internal readonly TextEdit voucherEdit = new TextEdit { Name = "voucherEdit" };
        internal readonly CalcEdit amountEdit = new CalcEdit { Name = "amountEdit" };
        internal readonly LookUpEdit currencyEdit = new LookUpEdit { Name = "currencyEdit" };
        internal readonly TextEdit documentEdit = new TextEdit { Name = "documentEdit" };
        internal readonly BarButtonItem collectItem = new BarButtonItem { Caption = "Tahsil Et" };

        public ReservationCollectForm() : base("ReservationCollectForm", "Rezervasyon Tahsilat", "Başlangıç Tarihi")
        {
            currencyEdit.Properties.DataSource = BelteTixMain.currencyList;
            currencyEdit.Properties.ValueMember = "RecId";
            currencyEdit.Properties.DisplayMember = "CurencyCode";
            AddFilter("Voucher", voucherEdit, 100);
            AddFilter("Tutar", amountEdit, 90);
            AddFilter("Döviz", currencyEdit, 70);
            AddFilter("Belge No", documentEdit, 90);
            AddItem(collectItem, Collect);
        }

        protected override IList Query() => BelteTixMain.rClient.GetReservationCollects(BeginDate, EndDate, voucherEdit.Text.Trim());

        void Collect()
        {
            var row = Focused<ReservationCollectRow>();
            if (row == null) return;
            var payment = new CollectPayment
            {
                ResId = row.ReservationId, Amount = Convert.ToDouble(amountEdit.EditValue ?? 0), CurrencyId = Convert.ToInt32(currencyEdit.EditValue ?? 0),
                DocumentDate = DateTime.Today, DocumentNo = documentEdit.Text.Trim(), State = State.New,
            };
            var answer = BelteTixMain.rClient.AddReservationPayment(payment);
            if (answer.ErrorType != 0)
            {
                Tell(answer.Message);
                return;
            }
            amountEdit.EditValue = 0;
            RefreshRows();
        }
    }
}
