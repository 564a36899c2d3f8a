/*
 * Opens the reservation detail editor for a preselected detail when the form is shown, and holds
 * the handlers for the form's grids and editors. On show, when a detail id is set, it works out
 * which customers are passive and whether any transfer locks apply. It removes the passive
 * customers from the reservation, hands the lock flags and the remaining non-deleted customers to
 * a ReservationDetailEdit, and saves the reservation if the detail changed. Shared state runs
 * through oReservation, PasiveCustomers and the lock properties. The other handlers check the
 * voucher against the server, apply user rights to grid bands and columns, split pasted names, map
 * digit keys to titles and swap OrderNumber between adjacent detail rows.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        private void ReservationEdit_Shown(object sender, EventArgs e)
        {
            // Any nonzero FormDetailId enters this branch, but a negative one never reaches
            // ReservationSave below, because the save also needs FormDetailId > 0.
            if (FormDetailId != 0)
            {
                // FindIndex returns -1 when no detail has this RecId, so an unknown id skips the
                // detail editor and only the captions below are updated.
                var detailIndex = oReservation.ReservationDetails.FindIndex(r => r.RecId == FormDetailId);
                if (detailIndex != -1)
                {
                    var oDetail = oReservation.ReservationDetails[detailIndex];
                    if (oDetail != null)
                    {
                        // The editor is disposed when the using block ends, so anything needed
                        // from it must be read before the closing brace.
                        using (ReservationDetailEdit oReservationDetailNew = new ReservationDetailEdit())
                        {
                            List<int> vreturnif = new List<int>();
                            // With no reservation customers, this whole block is skipped and
                            // TransferBuyLock and TransferSaleLock keep whatever values they had
                            // before.
                            if (oReservation.ReservationCustomers.Any())
                            {
                                // Customer ids on type-4 details with this RecId are added to
                                // PasiveCustomers. The list is not cleared here, so ids already in
                                // it stay.
                                foreach (var detailList in oReservation.ReservationDetails.Where(r => Convert.ToInt32(r.ReservationType) == 4 && r.RecId == oDetail.RecId).ToList())
                                {
                                    var pscustomerList = detailList.ReservationDetailCustomers.Select(r => r.CustomerId).ToList();
                                    PasiveCustomers.AddRange(pscustomerList);

                                }
                                // Any customer who also appears on a detail of another type with
                                // the same RecId is removed again. An id on both a type-4 and a
                                // type-1 detail therefore ends up not passive.
                                foreach (var detailList in oReservation.ReservationDetails.Where(r => Convert.ToInt32(r.ReservationType) != 4 && r.RecId == oDetail.RecId).ToList())
                                {
                                    List<int?> notPasive = detailList.ReservationDetailCustomers.Select(r => r.CustomerId).ToList();
                                    PasiveCustomers.RemoveAll(r => notPasive.Contains(r));
                                }

                                // Transfer ids are collected only when the vehicle lock parameter
                                // is true, and only from details whose ReservationType is below 3.
                                if (BelteTixMain.RenlatorParamater.ReservationLockForVehicle == true)
                                {
                                    foreach (var detailList in oReservation.ReservationDetails.Where(r => r.ReservationType < 3 && r.RecId == oDetail.RecId).ToList())
                                    {
                                        // A missing arrival or departure id becomes 0, so zeros
                                        // are included in the list sent to the server.
                                        var transferList = detailList.ReservationDetailCustomers.Select(r => r.TransferArrId ?? 0).ToList();
                                        var transferList2 = detailList.ReservationDetailCustomers.Select(r => r.TransferDepId ?? 0).ToList();
                                        vreturnif.AddRange(transferList);
                                        vreturnif.AddRange(transferList2);
                                    }
                                }


                                if (PasiveCustomers.Any())
                                {
                                    // Passive customers are removed from the reservation's own
                                    // customer list, not from a copy. The removal lasts after the
                                    // editor closes.
                                    oReservation.ReservationCustomers.RemoveAll(r => PasiveCustomers.Contains(r.CustomerId));
                                }
                                // Both flags are reset before the server lookup, so each show
                                // recomputes them from the current transfers.
                                TransferBuyLock = false;
                                TransferSaleLock = false;
                                if (vreturnif.Any())
                                {
                                    List<TransferOperation> oTransfers = BelteTixMain.rClient.GetTransferOperationById(vreturnif);
                                    // A type-1 transfer sets the buy lock and a type-2 transfer
                                    // sets the sale lock. A mix of both types sets both flags.
                                    foreach (var lObj in oTransfers)
                                    {
                                        if (lObj.TransferType == 1)
                                        {
                                            TransferBuyLock = true;
                                        }
                                        if (lObj.TransferType == 2)
                                        {
                                            TransferSaleLock = true;
                                        }
                                    }
                                }



                            }
                            oReservationDetailNew.oInfo = oInfo;
                            oReservationDetailNew.oService = oService;
                            oReservationDetailNew.AcanForm = this;
                            oReservationDetailNew.Owner = this;
                            oReservationDetailNew.PacketChose = PacketChose;
                            // The editor is put into product-card mode only when the detail has a
                            // positive ProductId and IsProduct is true.
                            if (oDetail.ProductId > 0 && oDetail.IsProduct == true)
                            {
                                oReservationDetailNew.IsProductCard = true;
                            }



                            // When the detail has no invoice calc controls, BuyLock and SaleLock
                            // are not assigned here.
                            if (oDetail.InvoiceCalcControls != null && oDetail.InvoiceCalcControls.Any())
                            {
                                // BuyLock is true if any control with ServiceType 1 and BuySale 0
                                // is locked. SaleLock, on the next line, applies the same test
                                // with BuySale 1.
                                oReservationDetailNew.BuyLock = oDetail.InvoiceCalcControls.Any(r => Convert.ToInt32(r.ServiceType) == 1 && r.BuySale == 0 && r.Lock == true);
                                oReservationDetailNew.SaleLock = oDetail.InvoiceCalcControls.Any(r => Convert.ToInt32(r.ServiceType) == 1 && Convert.ToInt32(r.BuySale) == 1 && r.Lock == true);
                            }
                            oReservationDetailNew.TransferBuyLock = TransferBuyLock;
                            oReservationDetailNew.TransferSaleLock = TransferSaleLock;
                            // Customers marked Deleted are filtered out before being passed, so
                            // the editor only sees live customers.
                            oReservationDetailNew.Show(islem, oDetail, oReservation.ReservationCustomers.Where(r => r.State != State.Deleted).ToList(), oReservation);
                        }
                        // A detail whose RecId is zero or negative is forced to State.New, so the
                        // save that follows will insert it.
                        if (oDetail.RecId < 1)
                        {
                            oDetail.State = State.New;
                        }
                        // The save runs only if the editor, or the line above, left the detail in
                        // a state other than None.
                        if (FormDetailId > 0 && oDetail.State != State.None)
                        {
                            ReservationSave();
                        }

                    }
                }
            }
            // Each group caption is replaced by the result of BelteTixMain.kelimeKontrol for this
            // form's Name. This runs whether or not a detail editor was opened.
            layoutControlGroup4.Text = BelteTixMain.kelimeKontrol(Name, layoutControlGroup4.Text);
            layoutControlGroup5.Text = BelteTixMain.kelimeKontrol(Name, layoutControlGroup5.Text);
            layoutControlGroup6.Text = BelteTixMain.kelimeKontrol(Name, layoutControlGroup6.Text);
            layoutControlGroup7.Text = BelteTixMain.kelimeKontrol(Name, layoutControlGroup7.Text);
            layoutControlGroup8.Text = BelteTixMain.kelimeKontrol(Name, layoutControlGroup8.Text);

            layoutControlGroup2.Text = BelteTixMain.kelimeKontrol(Name, layoutControlGroup2.Text);
            layoutControlGroup3.Text = BelteTixMain.kelimeKontrol(Name, layoutControlGroup3.Text);



        }

        /// <summary>
        /// Returns true only when the reservation has a positive OperatorId and the server reports
        /// Success. With no operator it returns false without showing any message.
        /// </summary>
        private bool ControlLastvocher()
        {
            if (oReservation.OperatorId > 0)
            {
                // The title and VoucherNo are taken from oReservation.Voucher, while the server
                // check uses the text currently in txtVoucher, and the two may differ.
                this.Text = "Voucher No :" + oReservation.Voucher;
                VoucherNo = oReservation.Voucher;
                var returnMessage = BelteTixMain.rClient.ControlLastVoucher(oReservation.OperatorId.Value, oReservation.RecId, txtVoucher.Text);
                if (returnMessage.ErrorType != ErrorType.Success)
                {
                    // Both the server message and the caption are passed through kelimeKontrol
                    // before being shown.
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, returnMessage.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat!"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    return true;

                }
            }
            else
            {
                return false;
            }
        }

        private void txtVoucher_Leave(object sender, EventArgs e)
        {
            // The result is ignored, so leaving the field never blocks focus and the check only
            // warns.
            ControlLastvocher();
        }

        private void txtVoucher_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The top-row digit keys 1 to 4 fill in a title value. Numeric keypad keys are separate
        /// Keys values and do nothing here.
        /// </summary>
        private void repositoryItemLookUpEdit2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D1)
            {
                (sender as LookUpEdit).EditValue = "Mr";
            }
            if (e.KeyCode == Keys.D2)
            {
                (sender as LookUpEdit).EditValue = "Mrs";
            }
            if (e.KeyCode == Keys.D3)
            {
                (sender as LookUpEdit).EditValue = "Chd";
            }
            if (e.KeyCode == Keys.D4)
            {
                (sender as LookUpEdit).EditValue = "Inf";
            }
        }

        /// <summary>
        /// Applies the current user's rights to the bands and columns of oBand and the columns of
        /// oView, using each ToolTip as an action id.
        /// </summary>
        private void RightControl(BandedGridView oBand, GridView oView)
        {
            foreach (GridBand oGridBand in oBand.Bands)
            {
                // Only items with a non-empty ToolTip are checked. The ToolTip must be numeric,
                // because Convert.ToInt32 throws a FormatException on other text.
                if (!string.IsNullOrEmpty(oGridBand.ToolTip))
                {
                    if (oGridBand.ToolTip.GetType() == typeof(string))
                    {
                        // The first right whose ActionId matches is used. If no right matches, or
                        // Authorized is neither 0 nor 1, the band keeps its current settings.
                        UserRight oRight = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oGridBand.ToolTip)).FirstOrDefault();
                        if (oRight != null)
                        {

                            // Authorized 1 shows the band and lets the user move and customize it.
                            // Authorized 0 hides it and removes it from the customization form, so
                            // the user cannot bring it back.
                            if (Convert.ToInt32(oRight.Authorized) == 1)
                            {
                                oGridBand.Visible = true;
                                oGridBand.OptionsBand.AllowMove = true;
                                oGridBand.OptionsBand.ShowInCustomizationForm = true;
                            }
                            if (Convert.ToInt32(oRight.Authorized) == 0)
                            {
                                oGridBand.Visible = false;
                                oGridBand.OptionsBand.AllowMove = false;
                                oGridBand.OptionsBand.ShowInCustomizationForm = false;
                            }
                        }
                    }
                }

            }

            // The band view's columns follow the same rule as the bands above.
            foreach (GridColumn oColumn in oBand.Columns)
            {
                if (!string.IsNullOrEmpty(oColumn.ToolTip))
                {
                    if (oColumn.ToolTip.GetType() == typeof(string))
                    {
                        UserRight oRight = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oColumn.ToolTip)).FirstOrDefault();
                        if (oRight != null)
                        {
                            if (Convert.ToInt32(oRight.Authorized) == 1)
                            {
                                oColumn.Visible = true;
                                oColumn.OptionsColumn.AllowMove = true;
                                oColumn.OptionsColumn.ShowInCustomizationForm = true;
                            }
                            if (Convert.ToInt32(oRight.Authorized) == 0)
                            {
                                oColumn.Visible = false;
                                oColumn.OptionsColumn.AllowMove = false;
                                oColumn.OptionsColumn.ShowInCustomizationForm = false;
                            }
                        }
                    }
                }

            }
            // The columns of the plain grid view get the same treatment.
            foreach (GridColumn oColumn in oView.Columns)
            {
                if (!string.IsNullOrEmpty(oColumn.ToolTip))
                {
                    if (oColumn.ToolTip.GetType() == typeof(string))
                    {
                        UserRight oRight = BelteTixMain.bizimUser.UserRights.Where(p => p.ActionId == Convert.ToInt32(oColumn.ToolTip)).FirstOrDefault();
                        if (oRight != null)
                        {

                            if (Convert.ToInt32(oRight.Authorized) == 1)
                            {
                                oColumn.Visible = true;
                                oColumn.OptionsColumn.AllowMove = true;
                                oColumn.OptionsColumn.ShowInCustomizationForm = true;
                            }
                            if (Convert.ToInt32(oRight.Authorized) == 0)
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

        /// <summary>
        /// After a Ctrl+V paste, the pasted full name is split on spaces. The last word becomes the
        /// last name and the words before it become the first name. For "one two three", LastName
        /// is "three" and FirstName is "one two". A single word leaves both unchanged.
        /// </summary>
        private void repositoryItemTextEdit2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.V)
            {
                var svalue = Convert.ToString((sender as TextEdit).EditValue);
                if (!string.IsNullOrEmpty(svalue))
                {
                    // The focused row of gridView4 is assumed to be a ReservationCustomer. Its
                    // Customer fields are written directly.
                    ReservationCustomer oCustomer = (ReservationCustomer)gridView4.GetFocusedRow();
                    string[] ssplit = svalue.Split(' ');
                    if (ssplit.Length > 1)
                    {
                        oCustomer.Customer.LastName = ssplit[ssplit.Length - 1];
                        string sFirstName = string.Empty;
                        for (int i = 0; i < ssplit.Length - 1; i++)
                        {
                            // Each word is followed by a space, and the trailing space is removed
                            // by Trim below.
                            sFirstName += string.Format("{0} ", ssplit[i]);
                        }
                        oCustomer.Customer.FirstName = sFirstName.Trim();
                        (sender as TextEdit).EditValue = sFirstName.Trim();
                        // Only the last-name cell is refreshed, because the first-name cell
                        // already shows the editor's new value.
                        gridView4.RefreshRowCell(gridView4.FocusedRowHandle, colLastname);

                    }
                }
            }

        }

        private void ReservationEdit_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        public bool BuyLock { get; set; }
        public bool SaleLock { get; set; }

        public bool TransferLock { get; set; }
        /// <summary>
        /// TransferBuyLock and TransferSaleLock are computed in ReservationEdit_Shown from transfer
        /// types 1 and 2 and passed on to the detail editor.
        /// </summary>
        public bool TransferBuyLock { get; set; }
        public bool TransferSaleLock { get; set; }



        private void barButtonItem18_ItemClick(object sender, ItemClickEventArgs e)
        {
            RowOrderDown(gridView6);
        }

        private void barButtonItem19_ItemClick(object sender, ItemClickEventArgs e)
        {
            RowORderUp(gridView6);
        }

        /// <summary>
        /// Swaps OrderNumber between the focused row and the row above it, then moves the focus up
        /// one row. For example, if handle 2 has 3 and handle 1 has 2, afterwards handle 2 has 2,
        /// handle 1 has 3, and focus is on handle 1.
        /// </summary>
        private void RowOrderDown(BandedGridView view)
        {
            view.GridControl.Focus();
            int selectedRow = view.FocusedRowHandle;//Seçilen kaydin index numarasi
            // Handle 0 has no row above it, and negative handles are not data rows, so both are
            // skipped.
            if (selectedRow > 0)
            {
                ReservationDetail row = (ReservationDetail)view.GetRow(selectedRow); //seçilen kayit
                ReservationDetail previousRow = (ReservationDetail)view.GetRow(selectedRow - 1); //Sirada bir önceki

                // The swap is refused only when the row above has OrderNumber 0. A null
                // OrderNumber is not equal to 0, so it is swapped.
                if (previousRow.OrderNumber != 0)
                {
                    object selectRowOrderNumber = row.OrderNumber;
                    object changeRowOrderNumber = previousRow.OrderNumber;
                    row.OrderNumber = (int?)changeRowOrderNumber;
                    previousRow.OrderNumber = (int?)selectRowOrderNumber;
                    // Only unchanged rows are marked Modified. Rows already New or Modified keep
                    // their state, so a save still inserts new rows.
                    if (row.State == State.None)
                    {
                        row.State = State.Modified;
                    }
                    if (previousRow.State == State.None)
                    {
                        previousRow.State = State.Modified;
                    }
                    view.RefreshData();
                    view.FocusedRowHandle = selectedRow - 1;
                }
            }
        }

        /// <summary>
        /// Swaps OrderNumber between the focused row and the row below it, then moves the focus
        /// down one row. The last data row is skipped because it has no row below.
        /// </summary>
        private void RowORderUp(BandedGridView view)
        {
            view.GridControl.Focus();
            int selectedRow = view.FocusedRowHandle;
            ReservationDetail row = (ReservationDetail)view.GetRow(selectedRow);
            if (selectedRow > -1)
            {
                if (selectedRow < view.DataRowCount - 1)
                {
                    // Here the focused row's own OrderNumber must not be 0, unlike the move above,
                    // which tests the neighbouring row.
                    if (row.OrderNumber != 0)
                    {
                        ReservationDetail nextRow = (ReservationDetail)view.GetRow(selectedRow + 1);
                        object selectRowOrderNumber = row.OrderNumber;
                        object changeRowOrderNumber = nextRow.OrderNumber;
                        row.OrderNumber = (int?)changeRowOrderNumber;
                        nextRow.OrderNumber = (int?)selectRowOrderNumber;
                        if (row.State == State.None)
                        {
                            row.State = State.Modified;
                        }
                        if (nextRow.State == State.None)
                        {
                            nextRow.State = State.Modified;
                        }
                        view.RefreshData();
                        view.FocusedRowHandle = selectedRow + 1;
                    }
                }
            }
        }

        /// <summary>
        /// The Delete button clears the lookup by setting its value to an empty string.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.GridLookUpEdit).EditValue = "";
            }
        }

        /// <summary>
        /// PacketChose is passed on to the detail editor when it is opened.
        /// </summary>
        public bool PacketChose { get; set; }
    }
}
