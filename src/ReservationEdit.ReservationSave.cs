/*
 * Handles the customer grid and the save and close flow of the reservation edit form. New grid
 * rows get defaults from the reservation's operator, the previous row and the stay dates. Cell
 * edits keep age and birth date in step, mark rows as modified and lock or unlock the transfer
 * columns through EnablColumn. ReservationSave checks the form, asks for confirmation, prepares
 * the details and sends the whole reservation to the service client, then closes the form.
 * ReservationEdit_FormClosing calls ReservationSave when unsaved changes remain, and cancels the
 * close if that save fails.
 */
using BelteTix.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;

namespace BelteTix
{
    public partial class ReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        private void gridView4_InitNewRow(object sender, InitNewRowEventArgs e)
        {

            // The focused row here is the row the grid has just created, so the defaults below are
            // written straight into the new ReservationCustomer.
            ReservationCustomer oReservationCustomer = (ReservationCustomer)gridView4.GetFocusedRow();
            if (oReservationCustomer != null)
            {
                if (oReservation.OperatorId.GetValueOrDefault() > 0)
                {
                    // Operator defaults come first because the copy from the previous row further
                    // down overwrites the same transfer and flight fields when more than one row
                    // exists.
                    BelteTix.Data.Operator opSet = BelteTixMain.operatorList.Where(r => r.RecId == oReservation.OperatorId).FirstOrDefault();
                    if (opSet.TransferType.GetValueOrDefault() > 0)
                    {
                        oReservationCustomer.SrcTransferType = opSet.TransferType;
                        oReservationCustomer.TrgTransferType = opSet.TransferType;
                    }
                    if (opSet.ArrivalFlight.GetValueOrDefault(0) > 0)
                    {
                        oReservationCustomer.SrcFlightId = opSet.ArrivalFlight.GetValueOrDefault(0);
                    }
                    if (opSet.DepartureFlight.GetValueOrDefault(0) > 0)
                    {
                        oReservationCustomer.TrgFlightId = opSet.DepartureFlight.GetValueOrDefault(0);
                    }

                    // countryId is a form field, not a local, so the operator's country is still
                    // set when later rows are added while the operator is unchanged.
                    countryId = opSet.CountryId.GetValueOrDefault();
                }

                oReservationCustomer.ReservationId = oReservation.RecId;
                oReservationCustomer.State = BelteTix.Data.State.New;
                // customerStartId is used as the provisional id of both the link row and its new
                // Customer, and it is incremented at the end so each added row gets its own id.
                oReservationCustomer.CustomerId = customerStartId;
                oReservationCustomer.Customer = new BelteTix.Data.Customer();
                oReservationCustomer.Customer.RecId = customerStartId;
                oReservationCustomer.Customer.State = BelteTix.Data.State.New;
                oReservationCustomer.Customer.PassNo = string.Empty;
                oReservationCustomer.Customer.PassSerialNo = string.Empty;
                if (countryId > 0)
                    oReservationCustomer.Customer.Country = countryId;
                oReservationCustomer.SrcTransfer = 1;
                oReservationCustomer.TrgTransfer = 1;
                oReservationCustomer.SrcTransferDate = oReservation.BeginDate;
                oReservationCustomer.TrgTransferDate = oReservation.EndDate;

                // The new row is the last item, so Count - 2 is the row before it. For example,
                // with three rows index 1 is copied into index 2, and both ends of the new row
                // start with the same flights, hotels, regions, transfer flags, dates and types.
                if (oReservation.ReservationCustomers.Count > 1)
                {
                    oReservationCustomer.SrcFlightId = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count-2].SrcFlightId;
                    oReservationCustomer.SrcHotelId = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].SrcHotelId;
                    oReservationCustomer.SrcRegionId = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].SrcRegionId;
                    oReservationCustomer.TrgFlightId = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].TrgFlightId;
                    oReservationCustomer.TrgHotelId = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].TrgHotelId;
                    oReservationCustomer.TrgRegionId = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].TrgRegionId;
                    oReservationCustomer.TrgTransfer = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].TrgTransfer;
                    oReservationCustomer.SrcTransfer = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].SrcTransfer;
                    oReservationCustomer.SrcTransferDate = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].SrcTransferDate;
                    oReservationCustomer.TrgTransferDate = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].TrgTransferDate;
                    oReservationCustomer.SrcTransferType = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].SrcTransferType; 
                    oReservationCustomer.TrgTransferType = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2].TrgTransferType; 
                }
                DateTime beginDate1;
                DateTime endDate1 = DateTime.Today;

                // A null nullable date compares as false against 1 Jan 1900, so a missing transfer
                // date falls back to the reservation date and then to today.
                if (oReservationCustomer.SrcTransferDate > new DateTime(1900, 1, 1))
                    beginDate1 = oReservationCustomer.SrcTransferDate.Value;
                else
                    beginDate1 = (oReservation.BeginDate > new DateTime(1900, 1, 1)) ? oReservation.BeginDate.Value : DateTime.Today;

                if (oReservationCustomer.TrgTransferDate > new DateTime(1900, 1, 1))
                    endDate1 = oReservationCustomer.TrgTransferDate.Value;
                else
                    endDate1 = (oReservation.EndDate > new DateTime(1900, 1, 1)) ? oReservation.EndDate.Value : DateTime.Today;
                // The flight lists are reloaded for the begin and end dates worked out above.
                FlightSourceRefresh(beginDate1, endDate1);
                customerStartId = customerStartId + 1;
            }
        }
        public void SelectCustomer(BelteTix.Data.Customer oCustomerSelect)
        {
                // The chosen customer is wrapped in a new link row with RecId 0 and State New, and
                // starts with the reservation's stay dates as its transfer dates.
                ReservationCustomer o = new ReservationCustomer();
                o.Customer = oCustomerSelect;
                o.CustomerId = oCustomerSelect.RecId;
                o.ReservationId = oReservation.RecId;
                o.State = BelteTix.Data.State.New;
                o.RecId = 0;
                o.SrcTransferDate = oReservation.BeginDate;
                o.TrgTransferDate = oReservation.EndDate;
                oReservation.ReservationCustomers.Add(o);
                // RefreshData is needed because the grid would not show the item added to the list
                // otherwise.
                this.gridView4.RefreshData();
        }

        private void CustomerCaption()
        {
           
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The picker is shown modally with this form as its AcanForm, and it is disposed when
            // it closes.
            CustomerList_Select f = new CustomerList_Select();
            f.AcanForm = this;
            f.ShowDialog();
            f.Dispose();
        }

        private void gridView4_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ReservationCustomer o = (ReservationCustomer)gridView4.GetFocusedRow();
            if (o != null)
            {
                if (e.Column.Name == "colCustomer1")
                {

                }
                if (e.Column.Name == "bandedGridColumn1")
                {
                    // Age is only turned into a birth date, counted back from the reservation
                    // BeginDate, when the user typed it. CalcAge 1 marks such a birth date, and
                    // CalcAge 0 marks an age taken from a real birth date.
                    var oAll  = o.Customer.Age ;
                    if ((oAll ) != null && ageChange == false)
                    {
                        o.Customer.BirthDate = BelteTixMain.BirtDateCalc(oReservation.BeginDate.Value, Convert.ToDouble(oAll.ToString()));
                        o.Customer.CalcAge = (byte)1;
                    }
                    // ageChange is set by the birth date branch below, so the next change seen on
                    // this column does not overwrite BirthDate from the age. That branch then
                    // clears the flag.
                    if (ageChange == true)
                        ageChange = false;
                }
                if (e.Column == colBirthDate)
                {
                    ageChange = true;
                    // A birth date that is empty or equal to DateTime.MinValue clears both Age and
                    // BirthDate. Any other value sets Age from the reservation BeginDate.
                    if (o.Customer.BirthDate.HasValue && o.Customer.BirthDate.Value != new DateTime(1, 1, 1))
                    {
                        decimal age = BelteTixMain.AgeCalc(oReservation.BeginDate.Value, o.Customer.BirthDate.Value);
                        o.Customer.Age = (byte)age;
                        o.Customer.CalcAge = (byte)0;
                    }
                    else
                    {
                        o.Customer.Age = null;
                        o.Customer.BirthDate = null;
                    }
                }

                // This runs for every column. Rows still New stay New, so they are inserted rather
                // than updated, and any other row is marked Modified together with its Customer.
                if (o.State != BelteTix.Data.State.New)
                {
                    o.State = BelteTix.Data.State.Modified;
                    o.Customer.State = BelteTix.Data.State.Modified;
                }

                if (e.Column == colArrTransfer)
                {
                    EnablColumn(0, true, "Src");
                }
                if (e.Column == colSrc4ID)
                {
                    // Only the changed side gets a real date. The other argument is the same 1 Jan
                    // 1900 value that gridView4_InitNewRow treats as no date.
                    FlightSourceRefresh(o.SrcTransferDate.Value, new DateTime (1900,1,1));
                }
                if (e.Column == colTrg4ID)
                {
                    FlightSourceRefresh(new DateTime(1900,1,1), o.TrgTransferDate.Value);
                }

                #region Source
                // Columns 1 to 3 on each side hold a flight, a hotel and a region. When transfer
                // is 1 and one of them is chosen, the other two are locked and column 4 stays
                // editable. Clearing the choice unlocks all four.
                if (e.Column == colSrc1ID)
                {
                    if (o.SrcFlightId > 0 && o.SrcTransfer == 1)
                    {
                        EnablColumn(1, false, "Src");
                    }
                    else if (o.SrcTransfer == 1)
                    {
                        EnablColumn(0, true, "Src");
                    }
                }

                if (e.Column == colSrc2ID)
                {
                    if (o.SrcHotelId > 0 && o.SrcTransfer == 1)
                    {
                        EnablColumn(2, false, "Src");
                    }
                    else if (o.SrcTransfer == 1)
                    {
                        EnablColumn(0, true, "Src");
                    }
                }

                if (e.Column == colSrc3ID)
                {
                    if (o.SrcRegionId > 0 && o.SrcTransfer == 1)
                    {
                        EnablColumn(3, false, "Src");
                    }
                    else if (o.SrcTransfer == 1)
                    {
                        EnablColumn(0, true, "Src");
                    }
                }
                #endregion

                #region Target
                if (e.Column == colTrg3ID)
                {
                    if (o.TrgRegionId > 0 && o.TrgTransfer == 1)
                    {
                        EnablColumn(3, false, "Trg");
                    }
                    else if (o.TrgTransfer == 1)
                    {
                        EnablColumn(0, true, "Trg");
                    }
                }

                if (e.Column == colTrg2ID)
                {
                    if (o.TrgHotelId > 0 && o.TrgTransfer == 1)
                    {
                        EnablColumn(2, false, "Trg");
                    }
                    else if (o.TrgTransfer == 1)
                    {
                        EnablColumn(0, true, "Trg");
                    }
                }

                if (e.Column == colTrg1ID)
                {
                    if (o.TrgFlightId > 0 && o.TrgTransfer == 1)
                    {
                        EnablColumn(1, false, "Trg");
                    }
                    else if (o.TrgTransfer == 1)
                    {
                        EnablColumn(0, true, "Trg");
                    }
                }
                if (e.Column == colDepTransfer)
                {
                    EnablColumn(0, true, "Trg");
                }
                #endregion

            }

        }
        /// <summary>
        /// Sets AllowEdit on the columns named "col" + tag + 1..4 + "ID", skipping number col. For
        /// example, EnablColumn(1, false, "Src") locks colSrc2ID, colSrc3ID and colSrc4ID, then
        /// unlocks colSrc4ID again. EnablColumn(0, true, "Trg") unlocks all four Trg columns.
        /// </summary>
        private void EnablColumn(int col, bool x, string tag)
        {
            for (int i = 1; i < 5; i++)
            {
                if (i != col)
                {
                    gridView4.Columns.ColumnByName("col" + tag + i.ToString() + "ID").OptionsColumn.AllowEdit = x;
                }
            }
            // Column 4 is kept editable whenever a single column has been chosen, because the loop
            // above would otherwise have locked it.
            if (col > 0 && x == false)
            {
                gridView4.Columns.ColumnByName("col" + tag + "4ID").OptionsColumn.AllowEdit = true;
            }
        }

        private void ReservationEdit_FormClosing(object sender, FormClosingEventArgs e)
        {

            // EndEdit pushes pending bound editor values into oReservation before its State is
            // read.
            ReservationBindingSource.EndEdit();
            changed = false;
            // The details are only checked when the user has not already gone through the save
            // prompt. A detail counts as a change when it has no RecId yet or its State is not
            // Original.
            if (oReservation.ReservationDetails.Any() && !clickSave)
                changed = oReservation.ReservationDetails.Any(r => r.RecId == 0 || r.State != BelteTix.Data.State.Original);

            // A locked reservation is never saved here. Otherwise a save is only tried when the
            // header or a detail changed, and a failed or rejected save cancels the close so the
            // user can correct the form.
            if ((oReservation.State != BelteTix.Data.State.Original || changed || !clickSave) && !ReservationLock)
            {
                if (oReservation.State != BelteTix.Data.State.Original || changed)
                {
                    if (!ReservationSave())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // These steps run on every close that is not cancelled, including a locked one: the
            // change handler is removed, the grid and layout settings are stored, and the
            // reservation's lock user is cleared locally and through the service client.
            oReservation.PropertyChanged -= oReservation_PropertyChanged;
            BelteTixMain.saveGrid(this.Name, gridControl2);
            BelteTixMain.savelayout(this.Name, layoutControl1);
            BelteTixMain.saveGrid(this.Name, gridControl1);

            oReservation.LockUser = "";
            BelteTix.Framework.returnMessage o1 = BelteTixMain.rClient.UpdateReservationLockUser(oReservation.RecId, 0, BelteTixMain.bizimUser.UserCode, "", false, false);
        }

        private void ReservationEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through Close, so FormClosing still offers to save unsaved changes.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            // F8 clicks simpleButton1 unless islem is islemTipi.Duzeltme.
            if (e.KeyCode == Keys.F8 && islem != islemTipi.Duzeltme)
                simpleButton1.PerformClick();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The result is ignored here. On success ReservationSave closes the form itself, and
            // on failure the form stays open.
            ReservationSave();
        }

        public bool ReservationSave()
        {
            bool result = false;

            // Committing the binding source, moving focus to txtVoucherNot and closing the grid's
            // edit form gets pending editor values into the data before the column errors are
            // checked.
            ReservationBindingSource.EndEdit();

            txtVoucherNot.Focus();
            gridView4.CloseEditForm();
            if (gridView4.HasColumnErrors)
            {
                return false;
            }

            // Any answer but Yes skips saving but returns true with clickSave set. When called
            // from FormClosing, this lets the form close with the changes discarded.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yapılan değişiklikler kaydedilsin mi?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                clickSave = true;
                result = true;
            }
            else
            {
                // The checks run in this order and stop at the first failure, returning false with
                // oReservation left untouched.
                if (!ControlLastvocher())
                {
                    return false;
                }
                if (oReservation.OperatorId == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operatör Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (string.IsNullOrEmpty(txtVoucher.Text))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Voucher Yazınız", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (oReservation.BeginDate == null || oReservation.EndDate == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama Tarihlerini Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // This compares the date editors rather than oReservation, so it relies on the
                // binding above having put the same dates into both.
                if (dtStyEnd.DateTime < dtStyBeg.DateTime)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama bitiş tarihi başlangıç tarihinden büyük olamaz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (oReservation.Authority == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yetki kodunu Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (oReservation.ReservationDetails.Any())
                {
                    // Every detail that is neither deleted nor cancelled must have its check-in and
                    // check-out within the stay dates.
                    if (oReservation.ReservationDetails.Any(r => r.State != BelteTix.Data.State.Deleted && r.ReservationType != 3 && !(oReservation.BeginDate <= r.CheckinDate && oReservation.EndDate >= r.CheckOutDate)))
                    {
                        // A null CheckinDate or CheckOutDate makes the comparison false, so such a
                        // detail is rejected too. For example, a stay of 1 to 10 June with a
                        // detail from 2 to 12 June fails because 12 June is after EndDate.
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama tarihleri rezervasyon tarihleri arasında olmalı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                // The handler is detached before the State changes below, so those changes do not
                // reach oReservation_PropertyChanged.
                oReservation.PropertyChanged -= this.oReservation_PropertyChanged;
                if (islem == islemTipi.Yeni)
                    oReservation.State = BelteTix.Data.State.New;
                clickSave = true;
                // Each detail loses its HotelRoomType and its detail customers' Customer
                // references before the reservation is sent. Every detail that is not deleted
                // takes the reservation's Authority, and any that is not New is sent as Modified.
                foreach (var item in oReservation.ReservationDetails)
                {
                    item.HotelRoomType = null;
                    item.ReservationDetailCustomers.ForEach(r => r.Customer = null);
                    if (item.State != BelteTix.Data.State.Deleted)
                    {
                        item.Authority = oReservation.Authority;
                        if (item.State != BelteTix.Data.State.New)
                        {
                            item.State = BelteTix.Data.State.Modified;
                        }
                    }
                }
                if (oReservation.ReservationCustomers.Any(r => r.State == BelteTix.Data.State.Modified))
                {
                    var customerIds = oReservation.ReservationCustomers.Where(r => r.State == BelteTix.Data.State.Modified).Select(r => r.CustomerId).ToList();
                    foreach (var item in oReservation.ReservationDetails.Where(r => r.State == BelteTix.Data.State.Original && r.ReservationDetailCustomers.Any(c => customerIds.Contains(c.CustomerId))))
                    {
                        item.State = BelteTix.Data.State.Modified;
                    }
                }
                // ErrorType 3 shows the message and aborts with the form left open. ErrorType 4
                // shows the message but the save still counts as done.
                BelteTix.Framework.returnMessage o1 = BelteTixMain.rClient.UpdateReservation(oReservation);
                if (o1.ErrorType == 3)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, o1.Message, false));
                    result = false;
                    return result;
                }
                if (o1.ErrorType == 4)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, o1.Message, false));
                }
                // The RecId from the response gives a new reservation its id before it is used by
                // the tour plan call and the list refresh.
                oReservation.RecId = o1.RecId;
                result = true;
                BelteTix.Data.ReservationDetail productDetail = oReservation.ReservationDetails.FirstOrDefault(r => r.ProductId > 0);
                if (productDetail != null)
                {
                    // The tour plan is applied only when some detail has a ProductId. An error
                    // from it is shown but does not turn the save into a failure.
                    BelteTix.Framework.returnMessage o2 = BelteTixMain.rClient.ApplyTourPlanForReservation(oReservation);
                    if (o2.ErrorType == 3)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, o2.Message, false));
                    }
                }
                // The list form is only refreshed when the form that opened this one is a
                // ReservationList.
                if (acanForm.GetType() == typeof(ReservationList))
                {
                    ((ReservationList)acanForm).RefreshList(oReservation);
                }

                // Setting State to Original before Close means the FormClosing that follows sees
                // no header change, and with clickSave set it does not prompt again.
                oReservation.State = BelteTix.Data.State.Original;
                this.Close();
            }
            return result;
        }
    }
}
