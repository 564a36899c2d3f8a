/*
 * Loads guide assignments for a date range and shows them as a per-guide grid covering the four
 * days up to the end date, along with per-route totals and the vehicle list for the end date.
 * sb_Get_Click builds a GuideOperationFilter from the current selections and fetches vehicles. It
 * attaches each vehicle's tour date and turns each vehicle into one GuideOperationBase per
 * assigned guide. It then spreads those entries across GuideOperationModel rows. It fills
 * OperationBaseList, List_Guide and OperationList, which CalcTotals reads, so CalcTotals has to
 * run after that build. popupContainerEdit2_ButtonClick resets one selection popup to an unticked
 * list when its Delete button is pressed.
 */
#region

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraNavBar;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace BelteTix
{
    public partial class GuideManagement : XtraForm
    {
        private void sb_Get_Click(object sender, EventArgs e)
        {
            // A DateTime equal to 1/1/0001 is treated as no date entered, and both dates are
            // required.
            if (de_End.DateTime == new DateTime(1, 1, 1) || de_Begin.DateTime == new DateTime(1, 1, 1))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tarih giriniz", false));
                return;
            }

            // The span has to be more than two days: a begin date of the 1st and an end date of
            // the 3rd gives 2 days and is rejected, while the 1st to the 4th gives 3 days and
            // passes.
            if ((de_End.DateTime - de_Begin.DateTime).TotalDays <= 2)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Başlangıç Bitiş arası en az 3 gün olmalıdır", false));
                return;
            }

            // The wait form is opened only if it is not already showing, and it is closed at the
            // end only if visible. The early returns above exit before it is opened.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();

            // Both lists are recreated on every click, so results from an earlier click do not
            // pile up.
            OperationList = new List<GuideOperationModel>();
            OperationBaseList = new List<GuideOperationBase>();

            var flt = new GuideOperationFilter();
            flt.Type = (byte) cb_Type.SelectedIndex;
            flt.BeginDate = de_Begin.DateTime;
            flt.EndDate = de_End.DateTime;
            // The guide filters run in order, and each non-empty later selection replaces
            // flt.Guides rather than narrowing it. A lodging selection therefore overrides a
            // guide-type selection, which overrides explicitly picked guides.
            if (final_Guide.Any())
                flt.Guides = final_Guide;
            if (final_GuideType.Any())
                flt.Guides = BelteTixMain.guideList.Where(p=> final_GuideType.Contains(p.GuideType.GetValueOrDefault())).Select(s => s.RecId).ToList();
            if (final_Lojman.Any())
                flt.Guides = BelteTixMain.guideList.Where(p => final_Lojman.Contains(p.Lojman.GetValueOrDefault())).Select(s => s.RecId).ToList();
            if (final_TourType.Any())
                flt.Tours = BelteTixMain.tourList.Where(p => final_TourType.Contains(p.TourType)).Select(s => s.RecId).ToList();
            // With no guide filter, every guide in guideList gets rows, including guides with no
            // operations in the range.
            List_Guide = flt.Guides.Any()
                ? flt.Guides
                : BelteTixMain.guideList.Select(s => s.RecId).ToList();
            TourVehicleList = BelteTixMain.rClient.GetVehicleForGuideOperation(flt);
            // Grouping by TourDateId fetches each tour date once. The loop below then attaches it
            // to every vehicle that references it.
            var vlist = TourVehicleList.GroupBy(c => c.TourDateId).Select(g => g.Key.Value).ToList();
            var tdlist = BelteTixMain.rClient.GetTourDateForOp(vlist);
            foreach (var item in tdlist)
                TourVehicleList.Where(c => c.TourDateId == item.RecId).ToList().ForEach(y => y.TourDate = item);
            // A vehicle with both GuideId and TourGuideId set yields two entries that are
            // identical apart from GuideId, so it appears under both guides.
            foreach (var item in TourVehicleList)
            {
                if (item.GuideId > 0)
                {
                    var gv = new GuideOperationBase();
                    gv.GuideId = item.GuideId.GetValueOrDefault();
                    gv.MeetingTime = item.MeetingTime;
                    gv.Route =
                        BelteTixMain.RoutePlanningList.Where(p => p.RecId == item.RouteId).Select(s => s.Code)
                            .FirstOrDefault();
                    gv.TourDate = item.TourDate.TourDate1;
                    // A CostType of 0 or null is labelled Tour, and anything else Transfer.
                    // CalcTotals counts by comparing against these same localized strings.
                    gv.Type = item.CostType.GetValueOrDefault() == 0
                        ? BelteTixMain.kelimeKontrol(Name, "Tur", false)
                        : BelteTixMain.kelimeKontrol(Name, "Transfer", false);
                    gv.TVRecId = item.RecId;
                    // For tours the type text comes from the remark in TourVehicleTypeList. For
                    // transfers, a positive MainRecId marks a pick-up/drop-off leg, and otherwise
                    // the type is a plain transfer.
                    if (item.CostType.GetValueOrDefault() == 0)
                        gv.TourType =
                            BelteTixMain.TourVehicleTypeList.Where(p => p.Id == item.TourType).Select(s => s.Remark)
                                .FirstOrDefault();
                    else
                        gv.TourType = item.MainRecId > 0
                            ? BelteTixMain.kelimeKontrol(Name, "Toplama/Dağıtma", false)
                            : BelteTixMain.kelimeKontrol(Name, "Transfer", false);
                    OperationBaseList.Add(gv);
                }

                if (item.TourGuideId > 0)
                {
                    var gv = new GuideOperationBase();
                    gv.GuideId = item.TourGuideId.GetValueOrDefault();
                    gv.MeetingTime = item.MeetingTime;
                    gv.Route =
                        BelteTixMain.RoutePlanningList.Where(p => p.RecId == item.RouteId).Select(s => s.Code)
                            .FirstOrDefault();
                    gv.TourDate = item.TourDate.TourDate1;
                    gv.Type = item.CostType.GetValueOrDefault() == 0
                        ? BelteTixMain.kelimeKontrol(Name, "Tur", false)
                        : BelteTixMain.kelimeKontrol(Name, "Transfer", false);
                    gv.TVRecId = item.RecId;
                    if (item.CostType.GetValueOrDefault() == 0)
                        gv.TourType =
                            BelteTixMain.TourVehicleTypeList.Where(p => p.Id == item.TourType).Select(s => s.Remark)
                                .FirstOrDefault();
                    else
                        gv.TourType = item.MainRecId > 0
                            ? BelteTixMain.kelimeKontrol(Name, "Toplama/Dağıtma", false)
                            : BelteTixMain.kelimeKontrol(Name, "Transfer", false);
                    OperationBaseList.Add(gv);
                }
            }

            DateTime xEndTime = de_End.DateTime;
            // xColor flips before each guide, so the first guide gets 0, the second 1, and so on
            // alternately. This lets adjacent guides be told apart.
            int xColor = 1;
            foreach (int g in List_Guide)
            {
                if (xColor == 1)
                    xColor = 0;
                else
                    xColor = 1;

                var xOpList = OperationBaseList.Where(p => p.GuideId == g).OrderByDescending(o => o.TourDate).ToList();
                var xFinalList = new List<GuideOperationModel>();
                // spinEdit1 sets how many rows each guide gets. Each row holds at most one
                // operation per day column, and a value of 0 gives a guide no rows at all.
                for (int i = 1; i <= Convert.ToInt32(spinEdit1.EditValue); i++)
                {
                    var xGuideOp = new GuideOperationModel();
                    xGuideOp.RowId = i;
                    xGuideOp.GuideId = g;
                    xGuideOp.ColorNumber = xColor;
                    xFinalList.Add(xGuideOp);
                }

                // i runs from -3 to 0, giving four days that end at the end date: -3 fills Prv1,
                // -2 Prv2, -1 Prv3 and 0 Recent. With an end date of the 10th, these are the 7th,
                // 8th, 9th and 10th.
                for (int i = -3; i < 1; i++)
                {
                    var tdt = xEndTime.AddDays(i);
                    // This is exact DateTime equality, so a TourDate matches only if its time of
                    // day equals that of de_End's value.
                    var oplist = xOpList.Where(p => p.TourDate == tdt)
                        .OrderBy(o => o.MeetingTime).ToList();
                    // The t-th operation of the day, ordered by meeting time, goes into row t.
                    // With three operations and two rows, the first two fill rows 1 and 2, and the
                    // third is dropped by the break.
                    for (int t = 1; t <= oplist.Count; t++)
                    {
                        var op = oplist[t - 1];
                        var glObj = xFinalList.Where(p => p.RowId == t).FirstOrDefault();
                        if (glObj == null)
                            break;

                        if (i == -3)
                        {
                            glObj.Prv1MeetingTime = op.MeetingTime;
                            glObj.Prv1Route = op.Route;
                            glObj.Prv1TourDate = op.TourDate;
                            glObj.Prv1TourType = op.TourType;
                            glObj.Prv1TVRecId = op.TVRecId;
                            glObj.Prv1Type = op.Type;
                        }

                        if (i == -2)
                        {
                            glObj.Prv2MeetingTime = op.MeetingTime;
                            glObj.Prv2Route = op.Route;
                            glObj.Prv2TourDate = op.TourDate;
                            glObj.Prv2TourType = op.TourType;
                            glObj.Prv2TVRecId = op.TVRecId;
                            glObj.Prv2Type = op.Type;
                        }

                        if (i == -1)
                        {
                            glObj.Prv3MeetingTime = op.MeetingTime;
                            glObj.Prv3Route = op.Route;
                            glObj.Prv3TourDate = op.TourDate;
                            glObj.Prv3TourType = op.TourType;
                            glObj.Prv3TVRecId = op.TVRecId;
                            glObj.Prv3Type = op.Type;
                        }

                        if (i == 0)
                        {
                            glObj.RecentMeetingTime = op.MeetingTime;
                            glObj.RecentRoute = op.Route;
                            glObj.RecentTourDate = op.TourDate;
                            glObj.RecentTourType = op.TourType;
                            glObj.RecentTVRecId = op.TVRecId;
                            glObj.RecentType = op.Type;
                        }
                        
                    }
                }
                
                OperationList.AddRange(xFinalList);
            }

            // The grid is bound only after every guide's rows have been built.
            guideOpBindingSource.DataSource = OperationList;

            // A second query loads only the end date's vehicles, with 0 as the first argument and
            // the same type index, for the lower list. It replaces the filtered TourVehicleList
            // used above.
            TourVehicleList = BelteTixMain.rClient.GetOperationVehicle(0, Convert.ToDateTime(de_End.DateTime), Convert.ToDateTime(de_End.DateTime), (byte)cb_Type.SelectedIndex);
            vlist = TourVehicleList.GroupBy(c => c.TourDateId).Select(g => g.Key.Value).ToList();
            tdlist = BelteTixMain.rClient.GetTourDateForOp(vlist);
            foreach (var item in tdlist)
                TourVehicleList.Where(c => c.TourDateId == item.RecId).ToList().ForEach(y => y.TourDate = item);
            tourVehicleBindingSource.DataSource = TourVehicleList;
            // This runs after OperationBaseList and List_Guide are filled, since CalcTotals reads
            // both.
            CalcTotals();
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
        }

        private void CalcTotals()
        {
            // A fresh list is built on every call, and when OperationList is empty the totals grid
            // is bound to that empty list.
            OperationTotalList = new List<GuideOperationTotals>();
            if (OperationList.Any())
            {
                // Totals come from OperationBaseList rather than the grid rows, so they also count
                // operations that fell outside the four day columns or beyond the row count.
                foreach (var item in List_Guide)
                {
                    var xList = OperationBaseList.Where(p => p.GuideId == item).ToList();
                    // Each distinct route of the guide gets one totals entry, and a null route
                    // forms its own group.
                    var xGroup = xList.GroupBy(g => g.Route).Select(s => s.Key).ToList();
                    foreach (var gName in xGroup)
                    {
                        var xCounted = xList.Where(p => p.Route == gName).ToList();
                        var xtot = new GuideOperationTotals();
                        xtot.GuideId = item;
                        xtot.TurRoute = gName;
                        // The count compares against the same localized label that was assigned to
                        // Type when the entries were built. TurRoute and TransferRoute both hold
                        // the same route.
                        xtot.TurCount = xCounted.Where(p => p.Type == BelteTixMain.kelimeKontrol(Name, "Tur", false)).Count();
                        xtot.TransferRoute = gName;
                        xtot.TransferCount = xCounted.Where(p => p.Type == BelteTixMain.kelimeKontrol(Name, "Transfer", false)).Count();
                        OperationTotalList.Add(xtot);
                    }
                }
            }
            totalsBindingSource.DataSource = OperationTotalList;
        }

        /// <summary>
        /// This handler is shared by four popup edits, and the sender's Name picks which one to
        /// reset. Buttons other than Delete are ignored.
        /// </summary>
        private void popupContainerEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.PopupContainerEdit xPCE;
            object xSource;
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                xPCE = (DevExpress.XtraEditors.PopupContainerEdit)sender;
                if (xPCE.Name == "pce_Lojman")
                {
                    pce_Lojman.Text = "";
                    // The list is rebuilt with Sec=false so every item becomes unticked, and it is
                    // sorted by Kod. The grid and the binding source are given the same list.
                    scm_Lojman = LojmanList.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.HotelCode, Ad = cl.HotelName }).OrderBy(f => f.Kod).ToList();
                    xSource = gc_Lojman.DataSource = bs_Lojman.DataSource = scm_Lojman;
                    // After rebinding, the Sec tick column is narrowed and locked in width, and
                    // the id column is hidden.
                    gv_Lojman.Columns["Sec"].Width = 10;
                    gv_Lojman.Columns["Sec"].OptionsColumn.AllowSize = false;
                    gv_Lojman.Columns["id"].Visible = false;
                    gc_Lojman.RefreshDataSource();
                }
                if(xPCE.Name == "pce_Guide")
                {
                    pce_Guide.Text = "";
                    scm_Guide = GuideList.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.GuideCode, Ad = cl.GuideName }).OrderBy(f => f.Kod).ToList();
                    xSource = gc_Guide.DataSource = bs_Guide.DataSource = scm_Guide;
                    gv_Guide.Columns["Sec"].Width = 10;
                    gv_Guide.Columns["Sec"].OptionsColumn.AllowSize = false;
                    gv_Guide.Columns["id"].Visible = false;
                    gc_Guide.RefreshDataSource();
                }
                if (xPCE.Name == "pce_GuideType")
                {
                    pce_GuideType.Text = "";
                    scm_GuideType = GuideTypeList.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.GuidTypeCode, Ad = cl.GuideTypeRemark }).OrderBy(f => f.Kod).ToList();
                    xSource = gc_GuideType.DataSource = bs_GuideType.DataSource = scm_GuideType;
                    gv_GuideType.Columns["Sec"].Width = 10;
                    gv_GuideType.Columns["Sec"].OptionsColumn.AllowSize = false;
                    gv_GuideType.Columns["id"].Visible = false;
                    gc_GuideType.RefreshDataSource();
                }
                if (xPCE.Name == "pce_TourType")
                {
                    pce_TourType.Text = "";
                    scm_TourType = TourTypeList.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.TourTypeCde, Ad = cl.TourTypeName }).OrderBy(f => f.Kod).ToList();
                    xSource = gc_TourType.DataSource = bs_TourType.DataSource = scm_TourType;
                    gv_TourType.Columns["Sec"].Width = 10;
                    gv_TourType.Columns["Sec"].OptionsColumn.AllowSize = false;
                    gv_TourType.Columns["id"].Visible = false;
                    gc_TourType.RefreshDataSource();
                }
            }
        }
    }
}
