/*
 * Handles the batch-job side of the reservation list form, plus a few grid helpers. A toolbar
 * click sets BehaviorType and starts bgWorker behind the shared splash wait form. The completion
 * handler reads that same BehaviorType to decide how to bring the grids up to date: a full reload,
 * or merging the recalculated rows from CalculatedReservation into oReservationDetailList by
 * RecId. It then shows ReservationErrors under a title chosen by that type. Separate helpers hide
 * or show grid bands and columns from the user's rights, open the focused reservation's buy or
 * sale contract, and blank or tint cells in the customer grid.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraRichEdit;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationList : XtraForm
    {
        #region Worker
        /// <summary>
        /// Advances the shared main progress bar by one fixed step per report, whatever percentage
        /// the worker passes.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            BelteTixMain.oProgressBar.PerformStep();
        }

        private void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Closes the wait form opened when the job started, whichever behaviour ran.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // Types 1 and 3 reload the data through datayenile and then refresh both grids.
            // Clearing the focused row first keeps a stale focused handle from pointing at a row
            // that may no longer exist.
            if (this.BehaviorType == 1 || this.BehaviorType == 3)
            {
                gridView4.FocusedRowHandle = -1;
                datayenile();

                this.gridControlReservationDetail.RefreshDataSource();
                this.gridControl6.RefreshDataSource();
            }
            // Types 2, 4 and 5 keep the loaded list and swap in each recalculated reservation at
            // the position with the same RecId. Reservations not already in the list are ignored,
            // so the list never grows here.
            if (this.BehaviorType == 2 || this.BehaviorType == 4 || this.BehaviorType == 5)
            {

                // If anything in the merge throws, the remaining rows and the grid refresh are
                // skipped and nothing is shown to the user.
                try
                {
                    foreach (var Res in this.CalculatedReservation)
                    {

                        if (this.oReservationDetailList.Any(r => r.RecId == Res.RecId))
                        {
                            int index = this.oReservationDetailList.FindIndex(r => r.RecId == Res.RecId);

                            if (index != -1)
                                this.oReservationDetailList[index] = Res;
                        }


                    }

                    gridView4.FocusedRowHandle = -1;
                    this.gridControlReservationDetail.RefreshDataSource();
                    this.gridControl6.RefreshDataSource();
                }
                catch (Exception)
                {

                }
            }
            // Type 2, the price calculation started from barButtonItem34, shares its error window
            // title with type 6. The window opens only when at least one error was collected.
            if ((this.BehaviorType == 2 || this.BehaviorType == 6) && this.ReservationErrors.Any())
            {
                ResCalcErros frm = new ResCalcErros();
                frm.Owner = this;
                frm.Show(this.ReservationErrors, "Fiyat Hesaplama Hata Listesi");
            }
            if (this.BehaviorType == 3 && this.ReservationErrors.Any())
            {
                ResCalcErros frm = new ResCalcErros();
                frm.Owner = this;
                frm.Show(this.ReservationErrors, "İptal edilemeyen rezervasyonlar");
            }

            // Type 7 opens its own error window under its own title.
            if (this.BehaviorType == 7 && this.ReservationErrors.Any())
            {
                ResCalcErros frm = new ResCalcErros();
                frm.Owner = this;
                frm.Show(this.ReservationErrors, "Handing Fee hata listesi");
            }

            // Both status bar items are hidden after every completed job, whatever its type.
            barStaticItem2.Visibility = BarItemVisibility.Never;
            barStaticItem1.Visibility = BarItemVisibility.Never;
        }

        #endregion
        private void barButtonItem34_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A second job is refused while one is running, because BehaviorType and the result
            // lists are shared by every job type.
            if (bgWorker.IsBusy)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Arka planda yapılan işler var", false));
                return;
            }
            else
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Rezervasyonların Fiyatı hesaplanacaktır devam edilsin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // This static DevExpress setting is global to the process, and the code shown
                    // never sets it back.
                    DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                    // Must be set before the worker starts so that the completion handler takes
                    // the merge path and the price-calculation error title.
                    this.BehaviorType = 2;

                    bgWorker.RunWorkerAsync();
                    // The wait form is opened after the worker starts. It is closed in
                    // bgWorker_RunWorkerCompleted.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
        }

        public PriceCalculationType PriceCalcType { get; set; }

        /// <summary>
        /// Applies the current user's rights to the bands and columns of oBand and to the columns
        /// of oView, in three identical passes. A non-empty ToolTip is read as an action id. For
        /// example, ToolTip "105" matching a right with ActionId 105 and Authorized 0 hides that
        /// item, stops it being moved and removes it from the customization form. Authorized 1
        /// shows it again. Any other value, or no matching right, leaves the item as it was. A
        /// ToolTip that is not an integer makes Convert.ToInt32 throw.
        /// </summary>
        private void RightControl(BandedGridView oBand, GridView oView)
        {
            foreach (GridBand oGridBand in oBand.Bands)
            {
                if (!string.IsNullOrEmpty(oGridBand.ToolTip))
                {
                    if (oGridBand.ToolTip.GetType() == typeof(string))
                    {
                        var olcc = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oGridBand.ToolTip)).FirstOrDefault();

                        if (olcc != null)
                        {

                            if (((UserRight)olcc).Authorized == 1)
                            {
                                oGridBand.Visible = true;
                                oGridBand.OptionsBand.AllowMove = true;
                                oGridBand.OptionsBand.ShowInCustomizationForm = true;
                            }
                            if (((UserRight)olcc).Authorized == 0)
                            {
                                oGridBand.Visible = false;
                                oGridBand.OptionsBand.AllowMove = false;
                                oGridBand.OptionsBand.ShowInCustomizationForm = false;
                            }
                        }
                    }
                }
            }
            foreach (GridColumn oColumn in oBand.Columns)
            {
                if (!string.IsNullOrEmpty(oColumn.ToolTip))
                {
                    if (oColumn.ToolTip.GetType() == typeof(string))
                    {
                        var olcc = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oColumn.ToolTip)).FirstOrDefault();

                        if (olcc != null)
                        {
                            if (((UserRight)olcc).Authorized == 1)
                            {
                                oColumn.Visible = true;
                                oColumn.OptionsColumn.AllowMove = true;
                                oColumn.OptionsColumn.ShowInCustomizationForm = true;
                            }

                            if (((UserRight)olcc).Authorized == 0)
                            {
                                oColumn.Visible = false;
                                oColumn.OptionsColumn.AllowMove = false;
                                oColumn.OptionsColumn.ShowInCustomizationForm = false;
                            }
                        }
                    }
                }
            }

            foreach (GridColumn oColumn in oView.Columns)
            {
                if (!string.IsNullOrEmpty(oColumn.ToolTip))
                {
                    if (oColumn.ToolTip.GetType() == typeof(string))
                    {
                        var olcc = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oColumn.ToolTip)).FirstOrDefault();

                        if (olcc != null)
                        {
                            if (((UserRight)olcc).Authorized == 1)
                            {
                                oColumn.Visible = true;
                                oColumn.OptionsColumn.AllowMove = true;
                                oColumn.OptionsColumn.ShowInCustomizationForm = true;
                            }

                            if (((UserRight)olcc).Authorized == 0)
                            {
                                oColumn.Visible = false;
                                oColumn.OptionsColumn.AllowMove = false;
                                oColumn.OptionsColumn.ShowInCustomizationForm = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only acts on the first tab. It opens the focused reservation's buy contract in Duzeltme
        /// mode with 0 as the last argument. A missing or zero BuyInvContractId does nothing.
        /// </summary>
        private void barButtonItem35_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.xtraTabControl1.SelectedTabPageIndex == 0)
            {
                var RezInfo = (ReservationDetailInfo)this.gridView4.GetFocusedRow();
                if (RezInfo != null)
                {
                    if (RezInfo.BuyInvContractId.GetValueOrDefault() > 0)
                    {
                        ContractEdit frm = new ContractEdit();
                        frm.CallerForm = this;
                        frm.Show(islemTipi.Duzeltme, RezInfo.BuyInvContractId.Value, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Same as barButtonItem35 but for the sale contract, passing 1 as the last argument.
        /// </summary>
        private void barButtonItem36_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.xtraTabControl1.SelectedTabPageIndex == 0)
            {
                var RezInfo = (ReservationDetailInfo)this.gridView4.GetFocusedRow();
                if (RezInfo != null)
                {
                    if (RezInfo.SaleInvContractId.GetValueOrDefault() > 0)
                    {
                        ContractEdit frm = new ContractEdit();
                        frm.CallerForm = this;
                        frm.Show(islemTipi.Duzeltme, RezInfo.SaleInvContractId.Value, 1);
                    }
                }
            }
        }

        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            ColumnDrawCell(e, this.colBirthDate2);
        }

        /// <summary>
        /// Only the cell in the given column has its text changed. The row is looked up first
        /// because the pink tint at the end applies to every cell of the row.
        /// </summary>
        private void ColumnDrawCell(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e, GridColumn sender)
        {
            var oRow = (CustomerInfo)this.bandedGridView1.GetRow(e.RowHandle);
            if (e.Column == sender)
            {
                // Exactly 1900-01-01 and 2099-12-31 are shown as empty text. A null cell converts
                // to DateTime.MinValue and so keeps its text.
                if (Convert.ToDateTime(e.CellValue) == new DateTime(1900, 1, 1))
                {
                    e.DisplayText = "";
                }
                if (Convert.ToDateTime(e.CellValue) == new DateTime(2099, 12, 31))
                {
                    e.DisplayText = "";
                }
                if (oRow != null)
                {
                    // Any row with a positive CalcAge also shows an empty birth date.
                    if (oRow.CalcAge.GetValueOrDefault(0) > 0)
                    {
                        e.DisplayText = "";
                    }
                }
            }
            // Rows with IsOnlyTransfer equal to 1 are painted pink in all columns. This check sits
            // outside the column check, so it runs for each drawn cell.
            if (oRow != null)
                if (oRow.IsOnlyTransfer.GetValueOrDefault(0) == 1)
                    e.Appearance.BackColor = Color.Pink;
        }
    }
}
