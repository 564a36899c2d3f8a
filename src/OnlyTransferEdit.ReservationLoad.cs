/*
 * Loads a standalone transfer record with its customer rows and binds it to the form's editors and
 * customer grid. Show sets the mode, then either builds a new OnlyTransfer, optionally seeded from
 * ReservationDetail and its customers fetched through rClient, or fetches an existing one and
 * keeps the result of DataContractSerialization on it in orjTransfer. After applying mode and lock
 * states, it subscribes to PropertyChanged so any later edit marks the transfer Modified, sets up
 * the code fields and opens the form. Grid events fill new rows from operator defaults and the
 * previous row, keep age and birth date in step, and flag edited rows Modified. Closing removes
 * the PropertyChanged handler and saves the grid layout.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    partial class OnlyTransferEdit
    {
        /// <summary>
        /// When this is set before Show in Yeni mode, the new transfer and its customer rows are
        /// seeded from it; in any mode it also makes Show open the form with ShowDialog instead of
        /// Show.
        /// </summary>
        public BelteTix.Data.ReservationDetailInfo ReservationDetail { get; set; }

        # region FlightData

        /// <summary>
        /// Splits oInfo on RoundTrip: rows with 0 go to the arrival source and FlightList, rows
        /// with 1 to the departure source and FlightToList, and rows with any other value reach
        /// none of the four.
        /// </summary>
        private void FlightSourceRefresh()
        {
            FlightArrSource.DataSource = oInfo.Where(r => r.RoundTrip == 0).ToList();
            FlightDepSource.DataSource = oInfo.Where(r => r.RoundTrip == 1).ToList();

            // The same split is copied into TransferChouseInfo entries, with FromId and ToId
            // converted to int and RoundTrip to byte.
            foreach (var item in oInfo)
            {
                if (item.RoundTrip == 0)
                    FlightList.Add(new TransferChouseInfo() { RecId = item.RecId, Code = item.FlightCode, FromId = Convert.ToInt32(item.FromId), ToId = Convert.ToInt32(item.ToId), RoundTrip = Convert.ToByte(item.RoundTrip) });
                if (item.RoundTrip == 1)
                    FlightToList.Add(new TransferChouseInfo() { RecId = item.RecId, Code = item.FlightCode, FromId = Convert.ToInt32(item.FromId), ToId = Convert.ToInt32(item.ToId), RoundTrip = Convert.ToByte(item.RoundTrip) });
            }
        }

        # endregion

        #region Customer

        /// <summary>
        /// Rows whose Deleted is not 0 stay in OnlyTransferCustomers but are hidden from the grid;
        /// ToList binds a new list, so rows added to the collection later appear only when this
        /// runs again.
        /// </summary>
        private void CustomerYenile()
        {

            CustomerBindingSource.DataSource = oTransfer.OnlyTransferCustomers.Where(r => r.Deleted == 0).ToList();
            gridControl2.RefreshDataSource();

        }

        #endregion

        # region Initializtion

        /// <summary>
        /// Binds a lookup list with ids 1 to 5 whose captions come from kelimeKontrol for this
        /// form's Name, restores the grid layout that FormClosing saves with saveGrid, and clears
        /// and hides the grid filter.
        /// </summary>
        private void ReservationEdit_Load(object sender, EventArgs e)
        {
            List<BelteTix.Data.ContractRemarkId> bindsource = new List<BelteTix.Data.ContractRemarkId>();
            bindsource.Add(new BelteTix.Data.ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Evet", false) });
            bindsource.Add(new BelteTix.Data.ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "hayır", false) });
            bindsource.Add(new BelteTix.Data.ContractRemarkId() { RecId = 3, Remark = BelteTixMain.kelimeKontrol(Name, "Beklemede", false) });
            bindsource.Add(new BelteTix.Data.ContractRemarkId() { RecId = 4, Remark = BelteTixMain.kelimeKontrol(Name, "Gönderildi", false) });
            bindsource.Add(new BelteTix.Data.ContractRemarkId() { RecId = 5, Remark = BelteTixMain.kelimeKontrol(Name, "Gönderilmedi", false) });
            trGroupBinding.DataSource = bindsource;

            BelteTixMain.loadGrid(Name, gridControl2);
            gridView4.ActiveFilterString = "";
            gridView4.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            operatorSearchLookUpEdit.Focus();
            // The F8 handler checks the same mode before clicking simpleButton1, so in Duzeltme
            // mode neither the button nor the key triggers it.
            if (islem == islemTipi.Duzeltme)
            {
                simpleButton1.Enabled = false;
            }
        }

        /// <summary>
        /// Sets islem and FormDetailId first, then loads or builds the data, binds it and only at
        /// the end displays the form, so anything run by that final Show or ShowDialog sees the
        /// chosen mode and bound data; recId is used only outside Yeni mode.
        /// </summary>
        public void Show(islemTipi iIslem, int recId = 0, int detailId = 0)
        {
            islem = iIslem;
            FormDetailId = detailId;
            // Direction captions with ids 0, 1 and 2 are bound in every mode.
            List<BelteTix.Data.ContractRemarkId> dirbindsource = new List<BelteTix.Data.ContractRemarkId>();
            dirbindsource.Add(new BelteTix.Data.ContractRemarkId() { RecId = 0, Remark = BelteTixMain.kelimeKontrol(Name, "Geliş", false) });
            dirbindsource.Add(new BelteTix.Data.ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Dönüş", false) });
            dirbindsource.Add(new BelteTix.Data.ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "Ara", false) });
            Directionsbinding.DataSource = dirbindsource;
            // Both child lists are created empty so that grid row adds and SelectCustomer have a
            // list to add to; Authority is taken from the first yetki entry only when that list
            // has entries.
            if (islem == islemTipi.Yeni)
            {
                oTransfer = new BelteTix.Data.OnlyTransfer();
                oTransfer.OnlyTransferCustomers = new List<BelteTix.Data.OnlyTransferCustomer>();
                oTransfer.InvoiceCalcControls = new List<BelteTix.Data.InvoiceCalcControl>();
                oTransfer.SaleDate = DateTime.Today;
                trGroupLookUp.EditValue = 0;
                if (yetki.Count > 0) oTransfer.Authority = yetki[0].RecId;
                // Copies operator, dates and voucher from the reservation detail, then adds one
                // Added row per reservation customer, with both free-transfer flags set to 1.
                if (ReservationDetail != null)
                {
                    List<BelteTix.Data.ReservationDetailCustomer> getrecs = BelteTixMain.rClient.GetReservationDetailCustomerById(ReservationDetail.RecId);

                    oTransfer.ReservationDetailId = ReservationDetail.RecId;
                    oTransfer.OperatorId = ReservationDetail.OperatorId;
                    oTransfer.BeginDate = ReservationDetail.CheckinDate;
                    oTransfer.EndDate = ReservationDetail.CheckOutDate;
                    oTransfer.Voucher = ReservationDetail.Voucher;

                    // Arrival runs from the customer's source flight to the reservation's hotel
                    // and departure from that hotel to the target flight; null ids become 0, so
                    // SrcFlightId 12 with a null HotelId gives ArrFromFlightId 12 and ArrToHotelId
                    // 0.
                    foreach (var item in getrecs)
                    {

                        BelteTix.Data.OnlyTransferCustomer a = new BelteTix.Data.OnlyTransferCustomer();
                        a.CustomerId = item.CustomerId;
                        a.Customer = item.Customer;
                        a.DepFreeTransfer = 1;
                        a.ArrFreeTransfer = 1;
                        a.ArrFromFlightId = item.SrcFlightId.GetValueOrDefault(0);
                        a.ArrFromHotelId = 0;
                        a.ArrFromRegionId = 0;
                        a.ArrToFlightId = 0;
                        a.ArrToHotelId = ReservationDetail.HotelId.GetValueOrDefault(0);
                        a.ArrToRegionId = 0;
                        a.ArrTransfer = item.SrcTransfer;
                        a.ArrTransferDate = item.SrcTransferDate;
                        a.ArrTransferType = item.SrcTransferType;
                        a.DepFromFlightId = 0;
                        a.DepFromHotelId = ReservationDetail.HotelId.GetValueOrDefault(0);
                        a.DepFromRegionId = 0;
                        a.DepToFlightId = item.TrgFlightId.GetValueOrDefault(0);
                        a.DepToHotelId = 0;
                        a.DepToRegionId = 0;
                        a.DepTransfer = item.TrgTransfer;
                        a.DepTransferDate = item.TrgTransferDate;
                        a.DepTransferType = item.TrgTransferType;
                        a.State = State.Added;
                        oTransfer.OnlyTransferCustomers.Add(a);
                    }
                }
            }
            else
            {
                // Any mode other than Yeni loads the stored transfer by recId; orjTransfer is
                // taken before the PropertyChanged subscription below and before any user edit.
                oTransfer = BelteTixMain.rClient.GetOnlyTransferService1(recId);
                orjTransfer = BelteTixMain.DataContractSerialization<BelteTix.Data.OnlyTransfer>(oTransfer);
                // The group comes from the first customer's TransferGroupType, with null or an
                // empty customer list giving 0, and the lookup is then locked so the group can't
                // change on an existing transfer.
                trGroupLookUp.EditValue = (int)oTransfer.OnlyTransferCustomers.Select(s => s.TransferGroupType.GetValueOrDefault()).FirstOrDefault();
                trGroupLookUp.Enabled = false;
                this.Text = "Voucher No :" + oTransfer.Voucher;
                this.VoucherNo = oTransfer.Voucher;
            }

            // Izleme mode makes the form read-only through readOnlyYap and also disables grid
            // editing and the action buttons.
            if (iIslem == islemTipi.Izleme)
            {
                FormExtensions.readOnlyYap(this);
                barButtonItem1.Enabled = false;
                gridView4.OptionsBehavior.Editable = false;
                simpleButton1.Enabled = false;
                barButtonItem2.Enabled = false;
            }

            // A buy or sale lock disables the reservation and code groups in every mode.
            if (BuyLock || SaleLock)
            {
                grpReservation.Enabled = false;
                grpKod.Enabled = false;

            }


            // Subscribed only after all the assignments above, so the values set while loading or
            // seeding don't mark the transfer Modified; FormClosing removes this handler.
            oTransfer.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oReservation_PropertyChanged);
            ReservationBindingSource.DataSource = oTransfer;

            // For each of Code1 to Code3, captions are matched by CodeName and formName; a code
            // with defaults shows only the lookup bound to those defaults, otherwise only the text
            // editor stays, so just one editor per code stays bound and visible.
            BelteTix.Data.CodeCaption code1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).FirstOrDefault();
            BelteTix.Data.CodeCaption code2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).FirstOrDefault();
            BelteTix.Data.CodeCaption code3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).FirstOrDefault();

            if (code1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = code1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            if (code2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = code2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            if (code3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = code3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }

            // The three labels are updated by UpdateLabel with the same formName used for the code
            // captions.
            List<DevExpress.XtraEditors.LabelControl> controls = new List<DevExpress.XtraEditors.LabelControl>();
            controls.Add(labelControl4);
            controls.Add(labelControl5);
            controls.Add(labelControl6);
            oTool.UpdateLabel(controls, formName);
            // A form opened for a reservation detail is modal; every other call opens it modeless.
            if (ReservationDetail != null)
            {
                ShowDialog();
            }
            else
            {
                Show();
            }
        }

        /// <summary>
        /// Marks the whole transfer Modified on any property change, whichever property it was; in
        /// Yeni mode this also replaces the State the new transfer had.
        /// </summary>
        void oReservation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            oTransfer.State = State.Modified;

        }

        # endregion


        #region CustomerOperation

        /// <summary>
        /// Fills the focused new row in three steps, each overriding the one before: operator
        /// defaults, fixed defaults from the transfer's dates, then a copy of the entry before the
        /// last in OnlyTransferCustomers when there are at least two entries.
        /// </summary>
        private void gridView4_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            BelteTix.Data.OnlyTransferCustomer rowView = (BelteTix.Data.OnlyTransferCustomer)gridView4.GetFocusedRow();
            if (rowView != null)
            {
                // Operator defaults are applied only when an operator is chosen and found in the
                // operator list. A transfer type or flight id of zero or less on the operator leaves
                // the row's value unchanged.
                BelteTix.Data.Operator oprOpr = BelteTixMain.operatorList.Where(r => r.RecId == oTransfer.OperatorId).FirstOrDefault();
                if (oTransfer.OperatorId.GetValueOrDefault() > 0 && oprOpr != null)
                {
                    if (oprOpr.TransferType.GetValueOrDefault() > 0)
                    {
                        rowView.ArrTransferType = oprOpr.TransferType;
                        rowView.DepTransferType = oprOpr.TransferType;

                    }
                    if (oprOpr.ArrivalFlight.GetValueOrDefault(0) > 0)
                    {
                        rowView.ArrFromFlightId = oprOpr.ArrivalFlight.GetValueOrDefault(0);
                    }
                    if (oprOpr.DepartureFlight.GetValueOrDefault(0) > 0)
                    {
                        rowView.DepToFlightId = oprOpr.DepartureFlight.GetValueOrDefault(0);
                    }
                    // countryId is a field, so when no operator applies, a country set while
                    // filling an earlier row is still applied below.
                    countryId = oprOpr.CountryId.GetValueOrDefault();
                }
                rowView.OnlyTransferId = oTransfer.RecId;
                rowView.State = State.Added;
                // customerStartId gives each new row's customer a provisional id, raised by one
                // for every filled row, so customers added in one session get distinct ids.
                rowView.CustomerId = customerStartId;
                rowView.Customer = new BelteTix.Data.Customer();
                rowView.Customer.RecId = customerStartId;
                rowView.Customer.State = State.Added;
                rowView.Customer.PassNo = string.Empty;
                rowView.Customer.PassSerialNo = string.Empty;
                if (countryId > 0) rowView.Customer.Country = countryId;
                rowView.ArrTransfer = 1;
                rowView.DepTransfer = 1;
                rowView.ArrFreeTransfer = 0;
                rowView.DepFreeTransfer = 0;
                rowView.ArrTransferDate = oTransfer.BeginDate;
                rowView.DepTransferDate = oTransfer.EndDate;
                // Example: with three entries, index 1 is copied, so route, flights, dates, types,
                // free flags and remarks all repeat the previous customer's values.
                if (oTransfer.OnlyTransferCustomers.Count > 1)
                {
                    rowView.ArrFromFlightId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrFromFlightId;
                    rowView.ArrToFlightId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrToFlightId;
                    rowView.ArrFromHotelId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrFromHotelId;
                    rowView.ArrToHotelId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrToHotelId;
                    rowView.ArrFromRegionId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrFromRegionId;
                    rowView.ArrToRegionId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrToRegionId;
                    rowView.ArrTransfer = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrTransfer;
                    rowView.ArrTransferDate = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrTransferDate;
                    rowView.ArrTransferType = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrTransferType;
                    rowView.ArrFreeTransfer = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrFreeTransfer;
                    rowView.ArrRemark = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].ArrRemark;
                    rowView.DepFromFlightId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepFromFlightId;
                    rowView.DepToFlightId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepToFlightId;
                    rowView.DepFromHotelId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepFromHotelId;
                    rowView.DepToHotelId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepToHotelId;
                    rowView.DepFromRegionId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepFromRegionId;
                    rowView.DepToRegionId = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepToRegionId;
                    rowView.DepTransfer = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepTransfer;
                    rowView.DepTransferDate = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepTransferDate;
                    rowView.DepTransferType = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepTransferType;
                    rowView.DepFreeTransfer = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepFreeTransfer;
                    rowView.DepRemark = oTransfer.OnlyTransferCustomers[oTransfer.OnlyTransferCustomers.Count - 2].DepRemark;
                }

                customerStartId++;
            }
        }

        /// <summary>
        /// Adds the chosen customer as a new Added row with RecId 0 and the transfer's begin and
        /// end dates; unlike InitNewRow it applies no operator or previous-row defaults, and a null
        /// customer fails at RecId.
        /// </summary>
        public void SelectCustomer(BelteTix.Data.Customer oCustomerSelect)
        {

            BelteTix.Data.OnlyTransferCustomer oCustomer = new BelteTix.Data.OnlyTransferCustomer();
            oCustomer.Customer = oCustomerSelect;
            oCustomer.CustomerId = oCustomerSelect.RecId;
            oCustomer.OnlyTransferId = oTransfer.RecId;
            oCustomer.State = State.Added;
            oCustomer.RecId = 0;
            oCustomer.ArrTransferDate = oTransfer.BeginDate;
            oCustomer.DepTransferDate = oTransfer.EndDate;
            oTransfer.OnlyTransferCustomers.Add(oCustomer);
            gridView4.RefreshData();
        }

        /// <summary>
        /// Opens the customer picker modally with this form set as its AcanForm.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CustomerList_Select customerselect = new CustomerList_Select();
            customerselect.AcanForm = this;
            customerselect.ShowDialog();
        }

        /// <summary>
        /// Keeps age and birth date in step for the focused row and marks rows loaded from storage
        /// as Modified on any cell change.
        /// </summary>
        private void gridView4_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

            BelteTix.Data.OnlyTransferCustomer rowView = (BelteTix.Data.OnlyTransferCustomer)gridView4.GetFocusedRow();

            if (rowView != null)
            {

                // An edited age sets BirthDate from the transfer's BeginDate through BirtDateCalc
                // and sets CalcAge to 1; it is skipped when age or BeginDate is missing or while
                // ageChange is set, and ageChange is then cleared.
                if (e.Column.Name == "bandedGridColumn1")
                {

                    var v = rowView.Customer.Age;
                    if (v != null && !ageChange && oTransfer.BeginDate.HasValue)
                    {
                        rowView.Customer.BirthDate = BelteTixMain.BirtDateCalc(oTransfer.BeginDate.Value, Convert.ToDouble(v.ToString()));
                        rowView.Customer.CalcAge = 1;
                    }
                    if (ageChange) ageChange = false;
                }
                // ageChange is held while Age is written so the age branch doesn't recompute the
                // birth date; 1900-01-01 counts as no date and clears both Age and BirthDate,
                // otherwise Age comes from AgeCalc against BeginDate and CalcAge is set to 0.
                if (e.Column == colCustomer3)
                {
                    ageChange = true;
                    var a = rowView.Customer.BirthDate.GetValueOrDefault(new DateTime(1900, 01, 01));
                    if (a != new DateTime(1900, 01, 01))
                    {
                        DateTime bed = oTransfer.BeginDate.Value;
                        var c = rowView.Customer.BirthDate.Value;
                        var b = BelteTixMain.AgeCalc(bed, c);
                        rowView.Customer.Age = (byte)b;
                        rowView.Customer.CalcAge = 0;
                    }
                    else
                    {
                        rowView.Customer.Age = null;
                        rowView.Customer.BirthDate = null;
                    }
                    ageChange = false;
                }
                // Rows still marked Added keep that state; any other row, with its Customer,
                // becomes Modified.
                if (rowView.State != State.Added)
                {
                    rowView.State = State.Modified;
                    rowView.Customer.State = State.Modified;
                }
                if (e.Column == colArrTransfer)
                {
                    EnablColumn(0, true, "Src");
                }
                if (e.Column == colDepTransfer)
                {
                    EnablColumn(0, true, "Trg");
                }
            }
        }
        private void EnablColumn(int col, bool x, string tag)
        {
        }

        # endregion

        /// <summary>
        /// Resets changed and removes the PropertyChanged handler; a new delegate for the same
        /// method on this instance compares equal, so removal works. The grid layout is saved under
        /// the form's Name for the next load.
        /// </summary>
        private void ReservationEdit_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            changed = false;
            oTransfer.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(oReservation_PropertyChanged);
            BelteTixMain.saveGrid(Name, gridControl2);
        }

        #region KeyReserve

        /// <summary>
        /// Escape closes the form; F8 clicks simpleButton1 except in Duzeltme mode.
        /// </summary>
        private void ReservationEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F8)
            {
                if (islem != islemTipi.Duzeltme)
                {
                    simpleButton1.PerformClick();
                }
            }
        }
        #endregion

        /// <summary>
        /// Saves through ReservationSave; Show disables this button in Izleme mode.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationSave();
        }
    }
}
#pragma warning restore 1591
