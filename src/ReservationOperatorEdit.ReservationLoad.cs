/*
 * Loads a reservation into the operator edit form and keeps its detail and customer grids in step
 * with the in-memory oReservation. Show sets the mode, builds or fetches the reservation, raises
 * the BuyLock and SaleLock flags from invoice controls, binds the sources and picks an editor for
 * each of three code fields before displaying the form. The Load handler then restores the grid
 * layouts. Details edited elsewhere come back through datayenile, which merges them into
 * ReservationDetails and rebinds the detail grid. Customer rows get defaults in
 * gridView4_InitNewRow, while gridView4_CellValueChanged keeps age and birth date in step and sets
 * which transfer columns are editable.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static BelteTix.BelteTixMain;

namespace BelteTix
{
    public partial class ReservationOperatorEdit : DevExpress.XtraEditors.XtraForm
    {
        #region data yükle
        /// <summary>
        /// Merges a detail edited elsewhere back into the reservation. A New detail takes the
        /// reservation's RecId and is appended. Any other detail replaces the entry with the same
        /// RecId, and if there is no such entry nothing changes. A replaced detail whose RecId is
        /// below 1 has never been saved, so its State is set back to New; this keeps a Changed
        /// State from turning a pending insert into an update.
        /// </summary>
        public void datayenile(BelteTix.Data.ReservationDetail oDetail)
        {
            if (oDetail.State == BelteTix.Data.State.New)
            {
                oDetail.ReservationId = oReservation.RecId;
                oReservation.ReservationDetails.Add(oDetail);
            }
            else
            {
                int index = oReservation.ReservationDetails.FindIndex(p => p.RecId == oDetail.RecId);
                if (index > -1)
                {
                    oReservation.ReservationDetails[index] = oDetail;
                    if (oDetail.RecId < 1) oReservation.ReservationDetails[index].State = BelteTix.Data.State.New;

                }
            }
            // The detail grid is rebuilt here in every case, so an appended or replaced detail
            // shows at once.
            DetailRefresh();
        }
        /// <summary>
        /// Rebuilds the detail grid from oReservation.ReservationDetails. It depends on
        /// oReservationStatus, which Show fills before its own call here.
        /// </summary>
        private void DetailRefresh()
        {
            // Any exception while rebinding is caught and ignored, so the grids keep whatever
            // state they reached.
            try
            {

                // The grid is detached before the binding source gets the new list and attached
                // again after it, so it builds its rows from the finished list.
                gridControl1.DataSource = null;
                // The grid shows only details that are not deleted and whose ReservationType is in
                // oReservationStatus (Sip and Beklemede, set in Show). Deleted details stay in the
                // list so the save can remove them. A detail with a null type is not shown.
                List<BelteTix.Data.ReservationDetail> tmpDetailList = oReservation.ReservationDetails.Where(r => r.State != BelteTix.Data.State.Deleted && r.ReservationType.HasValue && oReservationStatus.Contains(r.ReservationType.Value)).OrderBy(r => r.OrderNumber).ToList();
                // ToList makes a new list that holds the same detail objects. Edits to a row reach
                // the reservation, but adding or removing rows in the grid does not change
                // ReservationDetails.
                DetailBindingSource.DataSource = tmpDetailList;
                gridControl1.DataSource = DetailBindingSource;
                gridControl1.RefreshDataSource();


                // gridControl2 is only redrawn, not rebound.
                gridControl2.RefreshDataSource();
            }
            catch (Exception)
            {


            }

        }
        #endregion
        /// <summary>
        /// Calls savelayout with the form name plus "Default", then loadGrid for both grids under
        /// the plain form name.
        /// </summary>
        private void ReservationEdit_Load(object sender, EventArgs e)
        {
            //layout load
            BelteTixMain.savelayout(this.Name + "Default", layoutControl1);
            BelteTixMain.loadGrid(this.Name, gridControl2);
            BelteTixMain.loadGrid(this.Name, gridControl1);

            // RightControl is applied to each bangGrid and Grid pair in Gridlist.
            foreach (var i in Gridlist)
            {

                RightControl(i.bangGrid, i.Grid);
            }
            if (oReservation.ReservationCustomers.Any()) CustomerCaption();
            operatorSearchLookUpEdit.Focus();
            // In Duzeltme mode simpleButton1 is disabled once the form has loaded.
            if (islem == islemTipi.Duzeltme)
            {
                simpleButton1.Enabled = false;
            }
        }

        /// <summary>
        /// Entry point that fills the form and shows it. Yeni builds an empty reservation, every
        /// other mode loads recId through rClient, and Izleme also makes the form read-only.
        /// detailId is only stored in FormDetailId.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int detailId)
        {


            islem = iIslem;
            FormDetailId = detailId;
            // The list is cleared first so that repeated calls do not add the statuses twice.
            // DetailRefresh filters on it, so it has to be filled before the call further down.
            oReservationStatus.Clear();
            oReservationStatus.Add((byte)BelteTix.Data.ReservationStatus.Sip);
            oReservationStatus.Add((byte)BelteTix.Data.ReservationStatus.Beklemede);
            if (islem == islemTipi.Yeni)
            {
                oReservation = new BelteTix.Data.Reservation();
                oReservation.ReservationCustomers = new List<BelteTix.Data.ReservationCustomer>();
                oReservation.ReservationDetails = new List<BelteTix.Data.ReservationDetail>();
                oReservation.ReservationContactDetail = new BelteTix.Data.ReservationContactDetail();
                oReservation.SaleDate = DateTime.Today;

                // A new reservation takes the first yetki entry as Authority when there is one.
                if (yetki.Count > 0) oReservation.Authority = yetki[0].RecId;
            }
            else
            {
                oReservation = BelteTixMain.rClient.GetReservationService1(recId);
                foreach (var i in oReservation.ReservationDetails)
                {
                    // A detail counts as locked on the buy or sale side when any of its
                    // InvoiceCalcControls of ServiceType Rezervasyon with that BuySale has Lock
                    // true.
                    bool buyLock = i.InvoiceCalcControls.Any(r => r.ServiceType == (byte)BelteTix.Data.ServiceType.Rezervasyon && r.BuySale == (byte)BelteTix.Data.InvoiceControlType.BuySale.Buy && r.Lock == true);
                    bool saleLock = i.InvoiceCalcControls.Any(r => r.ServiceType == (byte)BelteTix.Data.ServiceType.Rezervasyon && r.BuySale == (byte)BelteTix.Data.InvoiceControlType.BuySale.Sale && r.Lock == true);
                    // The flags are only ever set to true here. For example, if one of three
                    // details has a locked sale control, SaleLock is true for the whole
                    // reservation.
                    if (buyLock) BuyLock = true;
                    if (saleLock) SaleLock = true;
                }

                if (oReservation.ReservationCustomers.Any())
                {
                    // Customer ids that are null or 0 are left out, so only saved customers are
                    // fetched.
                    List<int> customerIdList = oReservation.ReservationCustomers.Where(r => r.CustomerId.GetValueOrDefault() > 0).Select(r => r.CustomerId.GetValueOrDefault()).ToList();
                    if (customerIdList.Any())
                    {
                        // All customers come back in one call. Each ReservationCustomer then gets
                        // the matching Customer, or null when none was returned.
                        List<BelteTix.Data.Customer> customerList = BelteTixMain.rClient.GetReservationByCustomer(customerIdList);
                        if (customerList != null && customerList.Any())
                            foreach (BelteTix.Data.ReservationCustomer item in oReservation.ReservationCustomers)
                            {
                                BelteTix.Data.Customer oCustomer = customerList.FirstOrDefault(r => r.RecId == item.CustomerId);
                                item.Customer = oCustomer;
                            }
                    }
                }
                // Both BeginDate and EndDate must have values here, because .Value throws
                // InvalidOperationException on null.
                FlightSourceRefresh(oReservation.BeginDate.Value, oReservation.EndDate.Value);
                // The snapshot is taken after the customers are attached and before the
                // PropertyChanged handler is hooked up.
                orjRes = BelteTixMain.DataContractSerialization<BelteTix.Data.Reservation>(oReservation);
                this.Text = "Voucher No :" + oReservation.Voucher;
                VoucherNo = oReservation.Voucher;

            }
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
                gridView4.OptionsBehavior.Editable = false;
                simpleButton1.Enabled = false;
                barButtonItem2.Enabled = false;
            }
            // The handler is attached only after the reservation has been built or fetched, so the
            // assignments made above do not mark it Changed.
            oReservation.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oReservation_PropertyChanged);
            ReservationBindingSource.DataSource = oReservation;
            DetailRefresh();

            // Sorts gridView6 by OrderNumber, which matches the order DetailRefresh uses.
            gridView6.Columns["OrderNumber"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            // Code1 to Code3 each look up the CodeCaption for this formName. When it has
            // CodeDefaults, the text editor is unbound and hidden, and the lookup's binding source
            // gets the defaults. When it has none, the lookup is unbound and hidden instead.
            // Either way, only the visible editor of each pair keeps its data bindings.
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

            // The three labels are passed to oTool.UpdateLabel together with formName.
            List<LabelControl> labelControls = new List<LabelControl>();
            labelControls.Add(labelControl1);
            labelControls.Add(labelControl2);
            labelControls.Add(labelControl3);
            oTool.UpdateLabel(labelControls, formName);

            // Calls the parameterless Form.Show only after all binding is done.
            this.Show();
        }
        /// <summary>
        /// Any property change raised by oReservation sets its State to Changed. Customers and
        /// details keep their own State values separately.
        /// </summary>
        private void oReservation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oReservation.State = BelteTix.Data.State.Changed;


        }
        #region grid1
        /// <summary>
        /// Fills the new focused customer row in three layers. First come operator values: transfer
        /// type, arrival and departure flight, and country. Then fixed defaults. Then, when an
        /// earlier row exists, the transfer fields copied from it, which overwrite the operator's
        /// flights and types.
        /// </summary>
        private void gridView4_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            BelteTix.Data.ReservationCustomer oReservationCustomerInner = (BelteTix.Data.ReservationCustomer)gridView4.GetFocusedRow();
            if (oReservationCustomerInner != null)
            {
                if (oReservation.OperatorId > 0)
                {
                    BelteTix.Data.Operator oOperator = BelteTixMain.operatorList.Where(r => r.RecId == oReservation.OperatorId).FirstOrDefault();
                    if (oOperator.TransferType > 0)
                    {
                        oReservationCustomerInner.SrcTransferType = oOperator.TransferType;
                        oReservationCustomerInner.TrgTransferType = oOperator.TransferType;
                    }
                    if (oOperator.ArrivalFlight.GetValueOrDefault(0) > 0)
                    {
                        oReservationCustomerInner.SrcFlightId = oOperator.ArrivalFlight.GetValueOrDefault(0);

                    }
                    if (oOperator.DepartureFlight.GetValueOrDefault(0) > 0)
                    {
                        oReservationCustomerInner.TrgFlightId = oOperator.DepartureFlight.GetValueOrDefault(0);
                    }
                    // countryId is a field, so a country taken from an operator still applies to
                    // later rows added while OperatorId is 0.
                    countryId = oOperator.CountryId.GetValueOrDefault();
                }

                oReservationCustomerInner.ReservationId = oReservation.RecId;
                oReservationCustomerInner.State = BelteTix.Data.State.New;
                // customerStartId serves as a temporary id for both CustomerId and Customer.RecId
                // and is increased at the end. For example, with customerStartId 5 this row gets 5
                // and the next row gets 6.
                oReservationCustomerInner.CustomerId = customerStartId;

                oReservationCustomerInner.Customer = new BelteTix.Data.Customer();
                oReservationCustomerInner.Customer.RecId = customerStartId;
                oReservationCustomerInner.Customer.State = BelteTix.Data.State.New;
                oReservationCustomerInner.Customer.PassNo = string.Empty;
                oReservationCustomerInner.Customer.PassSerialNo = string.Empty;
                if (countryId > 0) oReservationCustomerInner.Customer.Country = countryId;
                oReservationCustomerInner.SrcTransfer = (byte)BelteTix.Data.ReservationCustomerAirportTransfer.Var;
                oReservationCustomerInner.TrgTransfer = (byte)BelteTix.Data.ReservationCustomerAirportTransfer.Var;
                oReservationCustomerInner.SrcTransferDate = oReservation.BeginDate;
                oReservationCustomerInner.TrgTransferDate = oReservation.EndDate;
                // Count - 2 treats the new row as already the last item in the list, so the row
                // copied is the one entered just before it. For example, with three rows including
                // the new one, index 1 is copied.
                if (oReservation.ReservationCustomers.Count > 1)
                {
                    BelteTix.Data.ReservationCustomer oRCOncesi = oReservation.ReservationCustomers[oReservation.ReservationCustomers.Count - 2];
                    oReservationCustomerInner.SrcFlightId = oRCOncesi.SrcFlightId;
                    oReservationCustomerInner.SrcHotelId = oRCOncesi.SrcHotelId;
                    oReservationCustomerInner.SrcRegionId = oRCOncesi.SrcRegionId;
                    oReservationCustomerInner.TrgFlightId = oRCOncesi.TrgFlightId;
                    oReservationCustomerInner.TrgHotelId = oRCOncesi.TrgHotelId;
                    oReservationCustomerInner.TrgRegionId = oRCOncesi.TrgRegionId;
                    oReservationCustomerInner.TrgTransfer = oRCOncesi.TrgTransfer;
                    oReservationCustomerInner.SrcTransfer = oRCOncesi.SrcTransfer;
                    oReservationCustomerInner.SrcTransferDate = oRCOncesi.SrcTransferDate;
                    oReservationCustomerInner.TrgTransferDate = oRCOncesi.TrgTransferDate;
                    oReservationCustomerInner.SrcTransferType = oRCOncesi.SrcTransferType;
                    oReservationCustomerInner.TrgTransferType = oRCOncesi.TrgTransferType;
                }
                DateTime srcDate;
                DateTime trgDate = DateTime.Today;
                // A date after 1900-01-01 counts as set; otherwise BeginDate (EndDate for the
                // departure) is used, and then today.
                if (oReservationCustomerInner.SrcTransferDate != null && oReservationCustomerInner.SrcTransferDate > new DateTime(1900, 1, 1)) { srcDate = oReservationCustomerInner.SrcTransferDate.Value; } else { srcDate = oReservation.BeginDate > new DateTime(1900, 1, 1) ? oReservation.BeginDate.Value : DateTime.Today; }
                if (oReservationCustomerInner.TrgTransferDate != null && oReservationCustomerInner.TrgTransferDate > new DateTime(1900, 1, 1)) { trgDate = oReservationCustomerInner.TrgTransferDate.Value; } else { trgDate = oReservation.EndDate > new DateTime(1900, 1, 1) ? oReservation.EndDate.Value : DateTime.Today; }
                // Reloads the flight lookups for the dates worked out above, so the flights
                // offered match this row.
                FlightSourceRefresh(srcDate, trgDate);

                customerStartId = customerStartId + 1;
            }

        }
        /// <summary>
        /// Called by CustomerList_Select through AcanForm. It appends a chosen existing customer
        /// with RecId 0 and State New. Only the transfer dates are defaulted; operator values and
        /// the previous row's transfer fields are not copied.
        /// </summary>
        public void SelectCustomer(BelteTix.Data.Customer oCustomerSelect)
        {
            BelteTix.Data.ReservationCustomer oReservationCustomer = new BelteTix.Data.ReservationCustomer();
            oReservationCustomer.Customer = oCustomerSelect;
            oReservationCustomer.CustomerId = oCustomerSelect.RecId;
            oReservationCustomer.ReservationId = oReservation.RecId;
            oReservationCustomer.State = BelteTix.Data.State.New;
            oReservationCustomer.RecId = 0;
            oReservationCustomer.SrcTransferDate = oReservation.BeginDate;
            oReservationCustomer.TrgTransferDate = oReservation.EndDate;
            oReservation.ReservationCustomers.Add(oReservationCustomer);
            gridView4.RefreshData();
        }
        private void CustomerCaption()
        {


        }
        /// <summary>
        /// The dialog is modal and holds this form in AcanForm, so it can call SelectCustomer
        /// before it closes.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            CustomerList_Select AcanForm = new CustomerList_Select();
            AcanForm.AcanForm = this;
            AcanForm.ShowDialog();
        }

        /// <summary>
        /// Works on the focused row, which is assumed to be the row whose cell changed.
        /// </summary>
        private void gridView4_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            BelteTix.Data.ReservationCustomer oRC = (BelteTix.Data.ReservationCustomer)gridView4.GetFocusedRow();
            if (oRC != null)
            {
                if (e.Column.Name == "bandedGridColumn1") //yas değiştiğinde doğum tarihini güncelle
                {
                    // Age is converted to a birth date counted back from BeginDate. ageChange is
                    // set by a birth date edit; when an age event follows it, that event skips
                    // this recalculation and clears the flag.
                    object calcAge = oRC.Customer.Age;
                    if (calcAge != null)
                        if (!ageChange)
                        {
                            // CalcAge Hesapla marks a birth date derived from age, and Hesaplama
                            // further down marks an age derived from a birth date.
                            oRC.Customer.BirthDate = BelteTixMain.BirtDateCalc((DateTime)oReservation.BeginDate, Convert.ToDouble(calcAge.ToString()));
                            oRC.Customer.CalcAge = (byte)BelteTix.Data.CustomerAgeCalc.Hesapla;
                        }
                    if (ageChange) ageChange = false;
                }
                if (e.Column == colCustomer3)//doğum tarihi değiştiğnde yasla güncelle
                {
                    ageChange = true;
                    // A birth date of 1900-01-01 counts as empty, so both Age and BirthDate are
                    // cleared.
                    if (oRC.Customer.BirthDate.HasValue && oRC.Customer.BirthDate.Value != new DateTime(1900, 1, 1))
                    {
                        decimal? deger = BelteTixMain.AgeCalc(oReservation.BeginDate.Value, oRC.Customer.BirthDate.Value);
                        oRC.Customer.Age = (byte)deger;
                        oRC.Customer.CalcAge = (byte)BelteTix.Data.CustomerAgeCalc.Hesaplama;
                    }
                    else
                    {
                        oRC.Customer.Age = null;
                        oRC.Customer.BirthDate = null;
                    }
                }

                // Rows still in State New stay New so they are inserted, while saved rows and
                // their customers become Changed.
                if (oRC.State != BelteTix.Data.State.New)
                {
                    oRC.State = BelteTix.Data.State.Changed;
                    oRC.Customer.State = BelteTix.Data.State.Changed;
                }
                #region transfer düzenleme
                // The col{Src|Trg}{1-4}ID columns are switched by EnablColumn. Choosing a flight
                // (1), hotel (2) or region (3) while the side's transfer is 1 locks the other
                // columns except 4. Changing the transfer column, or clearing the choice while the
                // transfer is 1, makes all four editable again.
                if (e.Column == colArrTransfer)
                {
                    EnablColumn(0, true, "Src");
                }

                // Changing column 4 reloads the flights with the row's arrival date and 1900-01-01
                // as the departure argument; the departure side below does the reverse.
                if (e.Column == colSrc4ID && oRC.SrcTransferDate.HasValue)
                {
                    FlightSourceRefresh((DateTime)oRC.SrcTransferDate, new DateTime(1900, 1, 1));
                }
                if (e.Column == colTrg4ID && oRC.TrgTransferDate.HasValue)
                {
                    FlightSourceRefresh(new DateTime(1900, 1, 1), (DateTime)oRC.TrgTransferDate);
                }
                if (e.Column == colSrc1ID)
                {
                    if (oRC.SrcFlightId > 0 && oRC.SrcTransfer == 1)
                    {
                        EnablColumn(1, false, "Src");
                    }
                    else if (oRC.SrcTransfer == 1)
                    {
                        EnablColumn(0, true, "Src");
                    }
                }
                if (e.Column == colSrc2ID)
                {
                    if (oRC.SrcHotelId > 0 && oRC.SrcTransfer == 1)
                    {
                        EnablColumn(2, false, "Src");
                    }
                    else if (oRC.SrcTransfer == 1)
                    {
                        EnablColumn(0, true, "Src");
                    }
                }
                if (e.Column == colSrc3ID)
                {
                    if (oRC.SrcRegionId > 0 && oRC.SrcTransfer == 1)
                    {
                        EnablColumn(3, false, "Src");
                    }
                    else if (oRC.SrcTransfer == 1)
                    {
                        EnablColumn(0, true, "Src");
                    }
                }

                if (e.Column == colTrg3ID)
                {
                    if (oRC.TrgRegionId > 0 && oRC.TrgTransfer == 1)
                    {
                        EnablColumn(3, false, "Trg");
                    }
                    else if (oRC.TrgTransfer == 1)
                    {
                        EnablColumn(0, true, "Trg");
                    }
                }
                if (e.Column == colTrg2ID)
                {
                    if (oRC.TrgHotelId > 0 && oRC.TrgTransfer == 1)
                    {
                        EnablColumn(2, false, "Trg");
                    }
                    else if (oRC.TrgTransfer == 1)
                    {
                        EnablColumn(0, true, "Trg");
                    }
                }
                if (e.Column == colTrg1ID)
                {
                    if (oRC.TrgFlightId > 0 && oRC.TrgTransfer == 1)
                    {
                        EnablColumn(1, false, "Trg");
                    }
                    else if (oRC.TrgTransfer == 1)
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
        /// Sets AllowEdit to x on col{tag}1ID to col{tag}4ID, except on column number col. When a
        /// column is locked (col &gt; 0 and x false), column 4 stays editable. For example,
        /// EnablColumn(2, false, "Src") locks colSrc1ID and colSrc3ID, leaves colSrc2ID as it was
        /// and enables colSrc4ID. EnablColumn(0, true, "Trg") makes all four editable.
        /// </summary>
        private void EnablColumn(int col, bool x, string tag)
        {
            for (int i = 1; i < 5; i++)
            {
                if (i != col) gridView4.Columns.ColumnByName("col" + tag + i.ToString() + "ID").OptionsColumn.AllowEdit = x;
            }
            if (col > 0 && !x) gridView4.Columns.ColumnByName("col" + tag + "4ID").OptionsColumn.AllowEdit = true;

        }
        #endregion
    }
}
