/*
 * Handles the reservation edit form's toolbar, grid and editor events. Most handlers read the
 * focused ReservationDetail from gridView6 or the focused ReservationCustomer from gridView4. From
 * there they open a log, copy, proforma or hotel voucher dialog, or change shared form state such
 * as oReservationStatus, row OrderNumber and State flags, or the voucher fields.
 * ReservationEdit_Shown can open the editor for the detail in FormDetailId as soon as the form
 * appears and save when that editor leaves the detail changed. RightControl shows or hides bands
 * and columns from the user's rights, keyed by the number stored in each ToolTip.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{

    public partial class ReservationOperatorEdit
    {
        /// <summary>
        /// Form Otomatik Log Listesi
        /// </summary>
        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With an empty grid these defaults stay, so the rights check runs with secId 0 and
            // the log dialog opens with RecId 0 and an empty table name.
            int recId = 0;
            int secId = 0;
            string tablename = string.Empty;
            if (gridView6.RowCount > 0)
            {
                ReservationDetail edt = (ReservationDetail)gridView6.GetFocusedRow();
                recId = edt.RecId;
                // The row's Authority value is passed to SecControl as the security id for the log
                // action.
                secId = (int)edt.Authority;
                tablename = "ReservationDetail";
            }

            // SecControl returns a message when the action is refused; an empty result after Trim
            // means the log list may open.
            string sonuc = BelteTixMain.SecControl(this.formName, secId, islemTipi.Log).ToString().Trim();
            if (sonuc.Length > 0)
            {
                // Both the message and the caption go through kelimeKontrol with the form's Name
                // before they are shown.
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, sonuc, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                LogList log = new LogList();
                log.TableName = tablename;
                log.RecId = recId;
                log.ShowDialog();
            }
        }

        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copies the focused detail into a new detail opened in Yeni mode; nothing happens
            // with no focused row or when the form is in Izleme mode.
            ReservationDetail orgn = (ReservationDetail)gridView6.GetFocusedRow();
            if (orgn == null)
            {
                return;
            }
            if (islem == islemTipi.Izleme)
            {
                return;
            }

            ReservationDetailEdit frm = new ReservationDetailEdit();
            frm.oInfo = oInfo;
            frm.oService = oService;
            frm.AcanForm = this;
            ReservationDetail newres = new ReservationDetail();
            // The editor works on the copy returned by DataContractSerialization, so the focused
            // row object is not the one handed to the editor.
            newres = BelteTixMain.DataContractSerialization<ReservationDetail>(orgn);
            // Clearing Reservation detaches the copy from its parent reservation object.
            newres.Reservation = null;

            // Only customers whose State is not Deleted are offered to the detail editor.
            frm.Show(islemTipi.Yeni, newres, oReservation.ReservationCustomers.Where(r => r.State != State.Deleted).ToList(), oReservation);
            // A copy that still has no database id after the editor call is flagged New.
            if (newres.RecId <= 0)
            {
                newres.State = State.New;
            }
        }

        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the proforma filter for the focused detail with Buysale 0; barButtonItem12
            // opens the same dialog with Buysale 1.
            ReservationDetail orgn = (ReservationDetail)gridView6.GetFocusedRow();
            if (orgn == null)
            {
                return;
            }
            Reports._018_ProformaFilter frm = new Reports._018_ProformaFilter();
            frm.Owner = this;
            frm.Buysale = 0;
            frm.ResDetayId = orgn.RecId;
            frm.ReservationId = oReservation.RecId;
            frm.ShowDialog();
        }

        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationDetail orgn = (ReservationDetail)gridView6.GetFocusedRow();


            if (orgn == null)
            {
                return;
            }
            Reports._018_ProformaFilter frm = new Reports._018_ProformaFilter();
            frm.Owner = this;
            frm.Buysale = 1;
            frm.ResDetayId = orgn.RecId;
            frm.ReservationId = oReservation.RecId;
            frm.ShowDialog();
        }

        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationDetail orgn = (ReservationDetail)gridView6.GetFocusedRow();
            if (orgn == null)
            {
                return;
            }
            // Opens the hotel voucher filter for the focused detail, passing its hotel and
            // reservation ids as int, and calls readOnlyYap before showing it.
            Reports._017_HotelVoucherFilter frm = new Reports._017_HotelVoucherFilter();
            frm.Owner = this;
            frm.ResDetayId = orgn.RecId;
            frm.HotelIs1 = (int)orgn.HotelId;
            frm.ResId = (int)orgn.ReservationId;
            frm.readOnlyYap();
            frm.ShowDialog();
        }

        private void dockPanel2_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Grid üzerinde satıra göre renk belirleme
        /// </summary>
        private void gridView6_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The checks run in order and later matches overwrite BackColor. For example, a row
            // with ReservationType 3, ProductId 5 and a null DailyPlanId first turns OrangeRed.
            // GetValueOrDefault then gives 0, so the row ends BlueViolet.
            ReservationDetail row = (ReservationDetail)gridView6.GetRow(e.RowHandle);
            if (row != null)
            {
                if (row.ReservationType == 3)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                }
                if (row.ReservationType == 2)
                {
                    e.Appearance.BackColor = Color.YellowGreen;
                }

                if (row.ProductId > 0 && row.DailyPlanId.GetValueOrDefault() <= 0)
                {
                    e.Appearance.BackColor = Color.BlueViolet;
                }
            }

            // For colOpConfirme the stored code is compared as a string, and codes 1 to 5 get a
            // fixed display text. Any other value keeps the grid's default text.
            if (e.Column == colOpConfirme)
            {
                if (e.CellValue != null)
                {
                    if (e.CellValue.ToString() == "4")
                        e.DisplayText = "Gönderildi";
                    if (e.CellValue.ToString() == "1")
                        e.DisplayText = "Evet";
                    if (e.CellValue.ToString() == "2")
                        e.DisplayText = "Hayır";
                    if (e.CellValue.ToString() == "3")
                        e.DisplayText = "Beklemede";
                    if (e.CellValue.ToString() == "5")
                        e.DisplayText = "Gönderilmedi";
                }
            }

            // Same code-to-text mapping as for colOpConfirme, applied to colHtConfirme.
            if (e.Column == colHtConfirme)
            {
                if (e.CellValue != null)
                {
                    if (e.CellValue.ToString() == "4")
                        e.DisplayText = "Gönderildi";
                    if (e.CellValue.ToString() == "1")
                        e.DisplayText = "Evet";
                    if (e.CellValue.ToString() == "2")
                        e.DisplayText = "Hayır";
                    if (e.CellValue.ToString() == "3")
                        e.DisplayText = "Beklemede";
                    if (e.CellValue.ToString() == "5")
                        e.DisplayText = "Gönderilmedi";
                }
            }
        }

        private void barButtonItem14_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each of these buttons replaces the status filter list and then reloads the details
            // through DetailRefresh; barButtonItem17 keeps statuses 1 and 2 together.
            this.oReservationStatus.Clear();
            oReservationStatus.Add(3);
            this.DetailRefresh();
        }

        private void barButtonItem16_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.oReservationStatus.Clear();
            oReservationStatus.Add(2);
            this.DetailRefresh();
        }

        private void barButtonItem15_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.oReservationStatus.Clear();
            oReservationStatus.Add(1);
            this.DetailRefresh();
        }

        private void barButtonItem17_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.oReservationStatus.Clear();
            oReservationStatus.Add(1);
            oReservationStatus.Add(2);
            this.DetailRefresh();
        }

        private void gridView4_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter fills the focused cell of an editable column with the value found in the
            // same column at the row before the last visible row index. The fill is skipped when
            // the focused row handle is 0.
            if (e.Control && e.KeyCode == Keys.Enter)
            {
                if (gridView4.FocusedColumn.OptionsColumn.AllowEdit)
                {
                    if (gridView4.FocusedRowHandle != 0)
                    {
                        if (gridView4.GetFocusedRow() == null)
                        {
                            // When no data row is focused, a new row is added first so there is a
                            // row to receive the copied value.
                            gridView4.AddNewRow();
                        }
                        // The last visible row index from the view info is used as a row position,
                        // and the value comes from one row before it.
                        int rowc = gridView4.GetViewInfo().RowsInfo.GetLastVisibleRowIndex();
                        gridView4.SetRowCellValue(gridView4.FocusedRowHandle, gridView4.FocusedColumn, gridView4.GetRowCellValue(rowc - 1, gridView4.FocusedColumn));
                    }
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Only reservations with an operator get a voucher number; the number comes from
            // getLastVoucher for that operator.
            if (oReservation.OperatorId > 0)
            {
                oReservation.Voucher = BelteTixMain.rClient.getLastVoucher((int)oReservation.OperatorId);
                // EndEdit commits the new Voucher through the binding source before the title and
                // VoucherNo are updated.
                ReservationBindingSource.EndEdit();
                this.Text = "Voucher No :" + oReservation.Voucher;
                VoucherNo = oReservation.Voucher;
            }
        }

        private void ReservationEdit_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible. When FormDetailId names a detail of this reservation,
            // its editor opens directly; an id not found in ReservationDetails ends the handler.
            if (FormDetailId != 0)
            {
                int index = oReservation.ReservationDetails.FindIndex(r => r.RecId == FormDetailId);
                if (index == -1) //Bulunamadıysa
                {
                    return;
                }
                ReservationDetail newres = oReservation.ReservationDetails[index];

                if (newres != null)
                {
                    using (ReservationDetailEdit frm = new ReservationDetailEdit())
                    {
                        frm.oInfo = oInfo;
                        frm.oService = oService;
                        frm.AcanForm = this;
                        frm.Owner = this;
                        frm.PacketChose = this.PacketChose;
                        // The editor gets IsProductCard only when the detail has a product id
                        // above zero and IsProduct is true.
                        if (newres.ProductId > 0 && newres.IsProduct == true)
                        {
                            frm.IsProductCard = true;
                        }

                        // The locks come only from InvoiceCalcControls rows with ServiceType 1 and
                        // Lock true. BuySale 0 sets BuyLock and BuySale 1 sets SaleLock. With no
                        // controls, both editor flags keep their defaults.
                        if (newres.InvoiceCalcControls != null && newres.InvoiceCalcControls.Any())
                        {
                            frm.BuyLock = newres.InvoiceCalcControls.Any(r => r.ServiceType == 1 && r.BuySale == 0 && r.Lock == true);
                            frm.SaleLock = newres.InvoiceCalcControls.Any(r => r.ServiceType == 1 && r.BuySale == 1 && r.Lock == true);
                        }

                        // The editor opens in the form's current islem mode and is disposed when
                        // the using block ends.
                        frm.Show(islem, newres, oReservation.ReservationCustomers.Where(r => r.State != State.Deleted).ToList(), oReservation);
                    }
                    if (newres.RecId <= 0)
                    {
                        newres.State = State.New;
                    }
                    // Saving happens automatically only for a positive FormDetailId whose detail
                    // state is no longer UnChanged. A negative id can open the editor but never
                    // triggers this save.
                    if (FormDetailId > 0 && newres.State != State.UnChanged)
                    {
                        ReservationSave();
                    }
                }

            }

        }

        /// <summary>
        /// Returns true only when the reservation has an operator and the server check on the
        /// voucher text reports ErrorType 0. Without an operator it returns false without calling
        /// the server.
        /// </summary>
        private bool ControlLastvocher()
        {
            if (oReservation.OperatorId > 0)
            {
                // The title and VoucherNo are refreshed from the stored voucher before the check,
                // so they show it even when the check fails.
                this.Text = "Voucher No :" + oReservation.Voucher;
                VoucherNo = oReservation.Voucher;
                returnMessage deger = BelteTixMain.rClient.ControlLastVoucher((int)oReservation.OperatorId, oReservation.RecId, txtVoucher.Text);

                if (deger.ErrorType != 0)
                {

                    XtraMessageBox.Show(
                        BelteTixMain.kelimeKontrol(this.Name, deger.Message, false),
                        BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            return false;
        }


        private void txtVoucher_Leave(object sender, EventArgs e)
        {
            // The result is not used here; leaving the field only shows the server's message when
            // the voucher check fails.
            ControlLastvocher();
        }

        private void txtVoucher_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void repositoryItemLookUpEdit2_KeyDown(object sender, KeyEventArgs e)
        {
            // The top-row digit keys 1 to 4 pick the title values Mr, Mrs, Chd and Inf in the
            // lookup; other keys change nothing here.
            if (e.KeyCode == Keys.D1)
            {
                ((LookUpEdit)sender).EditValue = "Mr";
            }
            if (e.KeyCode == Keys.D2)
            {
                ((LookUpEdit)sender).EditValue = "Mrs";
            }
            if (e.KeyCode == Keys.D3)
            {
                ((LookUpEdit)sender).EditValue = "Chd";
            }
            if (e.KeyCode == Keys.D4)
            {
                ((LookUpEdit)sender).EditValue = "Inf";
            }

        }

        /// <summary>
        /// Walks the bands and band columns of oBand, then the columns of oView. Each item whose
        /// ToolTip is set is treated as an action id. The first UserRight with that ActionId
        /// decides visibility.
        /// </summary>
        private void RightControl(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView oBand, DevExpress.XtraGrid.Views.Grid.GridView oView)
        {
            foreach (DevExpress.XtraGrid.Views.BandedGrid.GridBand oGridBand in oBand.Bands)
            {

                // Convert.ToInt32 in the lookup throws a FormatException for a ToolTip that is not
                // a number, so every non-empty ToolTip on these views must hold an action id.
                if (!string.IsNullOrEmpty(oGridBand.ToolTip))
                {
                    if (oGridBand.ToolTip.GetType() == typeof(string))
                    {
                        UserRight dert = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oGridBand.ToolTip)).FirstOrDefault();
                        if (dert != null)
                        {
                            // Authorized 1 shows the item and lets it be moved and customized.
                            // Authorized 0 hides it and removes it from the customization form.
                            // Other values, or no matching right, leave the item as designed.
                            if (dert.Authorized == 1)
                            {
                                oGridBand.Visible = true;
                                oGridBand.OptionsBand.AllowMove = true;
                                oGridBand.OptionsBand.ShowInCustomizationForm = true;
                            }
                            if (dert.Authorized == 0)
                            {
                                oGridBand.Visible = false;
                                oGridBand.OptionsBand.AllowMove = false;
                                oGridBand.OptionsBand.ShowInCustomizationForm = false;
                            }
                        }

                    }
                }
            }
            // Band columns get the same rights handling as the bands above.
            foreach (DevExpress.XtraGrid.Columns.GridColumn oColumn in oBand.Columns)
            {

                if (!string.IsNullOrEmpty(oColumn.ToolTip))
                {
                    if (oColumn.ToolTip.GetType() == typeof(string))
                    {
                        UserRight dert = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oColumn.ToolTip)).FirstOrDefault();
                        if (dert != null)
                        {
                            if (dert.Authorized == 1)
                            {
                                oColumn.Visible = true;
                                oColumn.OptionsColumn.AllowMove = true;
                                oColumn.OptionsColumn.ShowInCustomizationForm = true;
                            }
                            if (dert.Authorized == 0)
                            {
                                oColumn.Visible = false;
                                oColumn.OptionsColumn.AllowMove = false;
                                oColumn.OptionsColumn.ShowInCustomizationForm = false;
                            }
                        }

                    }
                }
            }
            // The plain grid view's columns get the same rights handling as the banded view.
            foreach (DevExpress.XtraGrid.Columns.GridColumn oColumn in oView.Columns)
            {

                if (!string.IsNullOrEmpty(oColumn.ToolTip))
                {
                    if (oColumn.ToolTip.GetType() == typeof(string))
                    {
                        UserRight dert = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oColumn.ToolTip)).FirstOrDefault();
                        if (dert != null)
                        {
                            if (dert.Authorized == 1)
                            {
                                oColumn.Visible = true;
                                oColumn.OptionsColumn.AllowMove = true;
                                oColumn.OptionsColumn.ShowInCustomizationForm = true;
                            }
                            if (dert.Authorized == 0)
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
        private void repositoryItemTextEdit1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void repositoryItemTextEdit2_KeyUp(object sender, KeyEventArgs e)
        {
            // After Ctrl+V, text with spaces is split into names. The last word becomes LastName
            // and the words before it become FirstName, which is also written back to the editor.
            // For example, "A B C" gives FirstName "A B" and LastName "C". A single word changes
            // nothing.
            if (e.Control == true && e.KeyCode == Keys.V)
            {

                String txt = Convert.ToString(((TextEdit)(sender)).EditValue);
                if (!String.IsNullOrEmpty(txt))
                {
                    ReservationCustomer select = (ReservationCustomer)gridView4.GetFocusedRow();
                    // Splitting on single spaces keeps empty entries. "A  B" gives "A", "" and
                    // "B", so LastName is "B" and FirstName is "A" after Trim.
                    string[] lines = txt.Split(' ');
                    if (lines.Length > 1)
                    {
                        select.Customer.LastName = lines[lines.Length - 1];
                        string adigec = string.Empty;
                        for (int i = 0; i < lines.Length - 1; i++)
                        {
                            adigec += $"{lines[i]} ";
                        }
                        select.Customer.FirstName = adigec.Trim();
                        ((TextEdit)(sender)).EditValue = adigec.Trim();
                        // The customer column cell is redrawn so the new name parts show at once.
                        gridView4.RefreshRowCell(gridView4.FocusedRowHandle, colCustomer2);
                    }
                }
            }
        }

        private void ReservationEdit_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Lock flags for this form; ReservationEdit_Shown derives the same buy and sale values for
        /// the detail editor from InvoiceCalcControls.
        /// </summary>
        public bool BuyLock { get; set; }
        public bool SaleLock { get; set; }

        private void barButtonItem18_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RowOrderDown(gridView6);
        }

        private void barButtonItem19_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RowORderUp(gridView6);
        }

        /// <summary>
        /// Swaps OrderNumber between the focused detail and the row above it, then moves focus to
        /// the row above. Nothing happens on the first row or when the row above has OrderNumber 0.
        /// </summary>
        private void RowOrderDown(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view)
        {
            view.GridControl.Focus();
            int index = view.FocusedRowHandle;
            if (!(index > 0))
                return;
            ReservationDetail selectrow = (ReservationDetail)view.GetRow(index);
            ReservationDetail aslagethareket = (ReservationDetail)view.GetRow(index - 1);
            if (aslagethareket.OrderNumber != 0)
            {
                var trhh = selectrow.OrderNumber;
                var trhv = aslagethareket.OrderNumber;
                selectrow.OrderNumber = (short)trhv;
                aslagethareket.OrderNumber = (short)trhh;

                // Rows that were UnChanged become Modified so the swapped order numbers are saved;
                // New or Modified rows keep their state.
                if (selectrow.State == State.UnChanged)
                {
                    selectrow.State = State.Modified;
                }
                if (aslagethareket.State == State.UnChanged)
                {
                    aslagethareket.State = State.Modified;
                }

                // RefreshData re-sorts the view by the new numbers before the focus follows the
                // moved row to handle index - 1.
                view.RefreshData();
                view.FocusedRowHandle = index - 1;


            }
        }

        /// <summary>
        /// Swaps OrderNumber between the focused detail and the row below it, then moves focus
        /// there. Nothing happens on the last data row or when the focused row's OrderNumber is 0.
        /// </summary>
        private void RowORderUp(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view)
        {
            view.GridControl.Focus();
            int index = view.FocusedRowHandle;
            ReservationDetail selectrow = (ReservationDetail)view.GetRow(index);
            if (!(index > -1))
                return;
            if (!(index < view.DataRowCount - 1))
                return;
            if (selectrow.OrderNumber != 0)
            {
                ReservationDetail aslagethareket = (ReservationDetail)view.GetRow(index + 1);
                var trhh = selectrow.OrderNumber;
                var trhv = aslagethareket.OrderNumber;
                selectrow.OrderNumber = (short)trhv;
                aslagethareket.OrderNumber = (short)trhh;

                // As in RowOrderDown, only UnChanged rows are switched to Modified.
                if (selectrow.State == State.UnChanged)
                {
                    selectrow.State = State.Modified;
                }
                if (aslagethareket.State == State.UnChanged)
                {
                    aslagethareket.State = State.Modified;
                }

                view.RefreshData();
                view.FocusedRowHandle = index + 1;


            }
        }

    }
}
