/*
 * Shows the waiting reservation lines the service returns for the chosen check-in dates and lets
 * the user confirm or cancel several at once. Both buttons run Release and differ only in the
 * cancel flag passed to the service. After each service call the grid is read again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraBars;

namespace BelteTix
{
    /// <summary>The reservation lines held waiting (Bekletilen Rezervasyonlar) whose check-in lies in
    /// the dates: the selected lines go on as ordered ("Onayla") or are cancelled ("İptal").</summary>
    public class WaitingReservationManagement : FilterGridForm
    {
        internal readonly BarButtonItem releaseItem = new BarButtonItem { Caption = "Onayla" };
        internal readonly BarButtonItem cancelItem = new BarButtonItem { Caption = "İptal" };

        public WaitingReservationManagement() : base("WaitingReservationManagement", "Bekletilen Rezervasyonlar", "Giriş Tarihi")
        {
            // Lets the user select several lines, which Release collects by their RecId.
            gridView1.OptionsSelection.MultiSelect = true;
            AddItem(releaseItem, () => Release(false));
            AddItem(cancelItem, () => Release(true));
        }

        protected override IList Query() => BelteTixMain.rClient.GetWaitingReservationDetails(BeginDate, EndDate);

        void Release(bool cancel)
        {
            var ids = gridView1.GetSelectedRows().Select(h => gridView1.GetRow(h)).OfType<ReservationDetail>().Select(d => d.RecId).ToList();
            // With no line selected, the focused line is taken, so a single line can be handled
            // without selecting it first.
            if (ids.Count == 0 && Focused<ReservationDetail>() != null) ids.Add(Focused<ReservationDetail>().RecId);
            // An empty id list or a No answer ends here, before any service call.
            if (ids.Count == 0 || !Ask(cancel ? "Seçilen rezervasyonlar iptal edilsin mi?" : "Seçilen rezervasyonlar onaylansın mı?")) return;
            var answer = BelteTixMain.rClient.ReleaseWaitingReservations(ids, cancel);
            // A nonzero ErrorType only shows the service message, and the rows are read again
            // either way.
            if (answer.ErrorType != 0) Tell(answer.Message);
            RefreshRows();
        }
    }
}
