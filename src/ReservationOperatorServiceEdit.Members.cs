using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    // Members of the operator reservation's service line screen that its pieces and designer parts use.
    public partial class ReservationOperatorServiceEdit
    {
        /// <summary>A change of the line marks it changed and not saved.</summary>
        private void oReservationDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (oReservationDetail.State != State.Added)
                oReservationDetail.State = State.Modified;
            saved = false;
        }

        /// <summary>The ages of the line's children for the price search, in the guests' order: the guests
        /// titled Chd (and Inf unless infants go free), at most childCount (plus the infants) of them; a
        /// guest's calculated age when it has one.</summary>
        private static int[] ReturnChildAge(List<PCustomer> customers, bool babyFree, int childCount)
        {
            var children = customers.Where(c => c.Titler == "Chd").Take(childCount);
            if (!babyFree)
                children = children.Concat(customers.Where(c => c.Titler == "Inf"));
            return children.Select(c => c.CalcAge.GetValueOrDefault() > 0 ? (int)c.CalcAge.Value : c.Yas).ToArray();
        }

        /// <summary>The special daily prices of the side (PacketId 0) as price lines for the special price
        /// calculation; Amount is copied into AmountOrg.</summary>
        private List<PriceListDetail> CreateContractPriceForCalculate(List<ResDailyDetail> daily, int buySale)
            => daily.Where(r => r.BuySale == buySale && r.PacketId == 0).Select(price => new PriceListDetail
            {
                Amount = price.Amount,
                AmountOrg = price.Amount,
                BuySale = buySale.ToString(),
                ContractId = price.ContractId.GetValueOrDefault(),
                CurrencyId = price.CurrencyId.GetValueOrDefault(),
                PacketId = 0,
                StayDate = price.StayDate.Value,
                StayDay = price.StayDay.GetValueOrDefault(0),
            }).ToList();

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) => Close();

        /// <summary>Asks before a changed, unsaved line is closed.</summary>
        private void ReservationDetailEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!saved && oReservationDetail != null && oReservationDetail.State == State.Modified
                && XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değişiklikler kaydedilmedi. Çıkmak istiyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                e.Cancel = true;
        }

        private void ReservationDetailEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        bool dayChanging;

        /// <summary>The stay's begin or end changed: the night count follows.</summary>
        private void dtStyBeg_EditValueChanged(object sender, EventArgs e) => ShowNights();
        private void dtStyEnd_EditValueChanged(object sender, EventArgs e) => ShowNights();

        void ShowNights()
        {
            if (dtStyBeg.EditValue == null || dtStyEnd.EditValue == null) return;
            dayChanging = true;
            spDay.EditValue = (dtStyEnd.DateTime.Date - dtStyBeg.DateTime.Date).TotalDays;
            dayChanging = false;
        }

        /// <summary>The night count changed: the stay ends that many nights after it begins.</summary>
        private void txtDay_EditValueChanged(object sender, EventArgs e)
        {
            if (dayChanging || dtStyBeg.EditValue == null) return;
            dtStyEnd.DateTime = dtStyBeg.DateTime.Date.AddDays(Convert.ToInt32(spDay.EditValue ?? 0));
        }

        /// <summary>The accommodation type (adults a room takes) changed: its binding carries it to the
        /// line's AccommodationType; the room count is spRoom's.</summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>Guests without a stored birth date show no date.</summary>
        private void gridView17_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue is DateTime d && (d == new DateTime(1900, 1, 1) || d == DateTime.MinValue))
                e.DisplayText = "";
        }

        /// <summary>The unbound columns of the guest list show nothing of their own.</summary>
        private void gridView17_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
        }
    }
}
