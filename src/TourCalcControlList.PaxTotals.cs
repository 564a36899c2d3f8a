using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    /// <summary>The part of the tour account control: its constructor, the listed rows,
    /// the lock right and the pax totals (sold, cancelled, joined and free) under the list.</summary>
    public partial class TourCalcControlList
    {
        /// <summary>The rows of the last list (a ticket's rows follow one another, one per collection).</summary>
        private List<TourCalcControl> oFilteredTicketList = new List<TourCalcControl>();
        private CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>Whether the user may lock and unlock rows (the Kilit right of the "Genel" authority).</summary>
        private bool kilitYetkili;

        public TourCalcControlList()
        {
            InitializeComponent();
            tourBindingSource.DataSource = BelteTixMain.tourList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            chiefGuideListBindingSource.DataSource = BelteTixMain.rClient.GetChiefGuideFromInfoList();
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            serviceBindingSource.DataSource = BelteTixMain.ServiceList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            paymentMethotBindingSource.DataSource = BelteTixMain.PaymentMethodList;
            collectTypeBindingSource.DataSource = BelteTixMain.CollectTypeList;
            commissionTypeBindingSource.DataSource = BelteTixMain.CommissionTypeList;
            oTool.UpdateGrid(bandedGridView1, "Tickets", Name);
        }

        /// <summary>Totals the listed tickets' pax into the spin editors and the totals grid: sold, cancelled, joined
        /// (sold less cancelled) and free. A ticket with several rows counts once. The flag the callers pass
        /// (always false) does not change the totals.</summary>
        private void toplamAl(bool refresh)
        {
            var tickets = oFilteredTicketList.GroupBy(cl => cl.RecId).Select(g => g.First()).ToList();
            int Sum(System.Func<TourCalcControl, int> f, bool free = false) => tickets.Where(t => !free || t.Free.GetValueOrDefault() > 0).Sum(f);

            katilanYetspinEdit.EditValue = Sum(t => t.Adult.GetValueOrDefault());
            katilanCocSpinEdit.EditValue = Sum(t => t.Child.GetValueOrDefault());
            katilanBebSpinEdit.EditValue = Sum(t => t.Baby);
            iptalYetSpinEdit.EditValue = Sum(t => t.CancelAdult);
            iptalCocSpinEdit.EditValue = Sum(t => t.CancelChild);
            iptalBebSpinEdit.EditValue = Sum(t => t.CancelBaby);
            topYetSpinEdit.EditValue = Sum(t => t.Adult.GetValueOrDefault() - t.CancelAdult);
            topCocSpinEdit.EditValue = Sum(t => t.Child.GetValueOrDefault() - t.CancelChild);
            topBebSpinEdit.EditValue = Sum(t => t.Baby - t.CancelBaby);
            FreeYetspinEdit.EditValue = Sum(t => t.Adult.GetValueOrDefault() - t.CancelAdult, true);
            FreeCocspinEdit.EditValue = Sum(t => t.Child.GetValueOrDefault() - t.CancelChild, true);
            FreeBebspinEdit.EditValue = Sum(t => t.Baby - t.CancelBaby, true);

            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("*", typeof(string));
            dtResult.Columns.Add("Yet", typeof(string));
            dtResult.Columns.Add("Çoc", typeof(string));
            dtResult.Columns.Add("Beb", typeof(string));
            dtResult.Rows.Add("Satılan", katilanYetspinEdit.EditValue, katilanCocSpinEdit.EditValue, katilanBebSpinEdit.EditValue);
            dtResult.Rows.Add("İptal", iptalYetSpinEdit.EditValue, iptalCocSpinEdit.EditValue, iptalBebSpinEdit.EditValue);
            dtResult.Rows.Add("Top.Katılan", topYetSpinEdit.EditValue, topCocSpinEdit.EditValue, topBebSpinEdit.EditValue);
            dtResult.Rows.Add("Top.Free", FreeYetspinEdit.EditValue, FreeCocspinEdit.EditValue, FreeBebspinEdit.EditValue);
            gridControl1.DataSource = dtResult;
        }
    }
}
