using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Reservation invoice control (Fatura Kontrol): the buy or sale side of the reservation
    /// lines checking in in the dates against the invoices matched to them, with the difference. The
    /// selected lines are marked checked (or not) and locked (or opened); a locked line keeps its mark.</summary>
    public class ResInvoiceControl : FilterGridForm
    {
        internal readonly ComboBoxEdit buySaleEdit = new ComboBoxEdit { Name = "buySaleEdit" };
        internal readonly BarButtonItem controlItem = new BarButtonItem { Caption = "Kontrol Et" };
        internal readonly BarButtonItem uncontrolItem = new BarButtonItem { Caption = "Kontrolü Kaldır" };
        internal readonly BarButtonItem lockItem = new BarButtonItem { Caption = "Kilitle" };
        internal readonly BarButtonItem unlockItem = new BarButtonItem { Caption = "Kilidi Aç" };

        public ResInvoiceControl() : base("ResInvoiceControl", "Fatura Kontrol", "Giriş Tarihi")
        {
            buySaleEdit.Properties.Items.AddRange(new object[] { "Alış", "Satış" });
            buySaleEdit.SelectedIndex = 0;
            AddFilter("Taraf", buySaleEdit, 90);
            gridView1.OptionsSelection.MultiSelect = true;
            AddItem(controlItem, () => Mark(true));
            AddItem(uncontrolItem, () => Mark(false));
            AddItem(lockItem, () => Lock(true));
            AddItem(unlockItem, () => Lock(false));
        }

        byte BuySale => (byte)(buySaleEdit.SelectedIndex == 1 ? 1 : 0);

        protected override IList Query() => BelteTixMain.rClient.GetResInvoiceControl(BeginDate, EndDate, BuySale);

        /// <summary>Reads the lines again after the invoice matcher saved matches of them.</summary>
        public void RefreshInvoiceList(List<InvoiceMatch> matches) => RefreshRows();

        List<int> Selected() => gridView1.GetSelectedRows().Select(h => gridView1.GetRow(h)).OfType<ResInvoiceRow>().Select(r => r.ReservationDetailId)
            .DefaultIfEmpty(Focused<ResInvoiceRow>()?.ReservationDetailId ?? 0).Where(id => id > 0).Distinct().ToList();

        void Mark(bool control)
        {
            var ids = Selected();
            if (ids.Count == 0) return;
            var answer = BelteTixMain.rClient.SetResInvoiceControl(ids, BuySale, control);
            if (answer.ErrorType != 0) Tell(answer.Message);
            RefreshRows();
        }

        void Lock(bool lockIt)
        {
            var ids = Selected();
            if (ids.Count == 0) return;
            BelteTixMain.rClient.LockResInvoiceControl(ids, BuySale, lockIt);
            RefreshRows();
        }
    }
}
