/*
 * Drives the route pickers on the only-transfer edit form, along with a few toolbar actions. Each
 * route popup has a radio group that binds its grid to a flight, hotel or region list and shows
 * the matching columns. The Popup handlers read the focused customer in gridView4, set that radio
 * group and focus the row for the id already stored. The QueryResultValue handlers write the
 * focused row's RecId into one of three id fields on that customer and zero the other two. The
 * other handlers add customers from a group wizard, merge special prices into oTransfer's invoice
 * controls, open the change log and edit a customer's extra services.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Framework;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    public partial class OnlyTransferEdit : DevExpress.XtraEditors.XtraForm
    {
        public int RecId { get; set; }

        /// <summary>
        /// Binds the departure-from grid to a list chosen by radioGroup1. Flights show gridColumn5
        /// and gridColumn6. Hotels show gridColumn4 and colRegion2. Regions show only gridColumn4.
        /// Any other index, such as -1 for no selection, leaves the source and columns as they are.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup1.SelectedIndex == 0)
            {
                DepartureInfoBindingSource.DataSource = FlightToList;
                gridView8.Columns.ColumnByName("gridColumn4").Visible = false;
                gridView8.Columns.ColumnByName("gridColumn5").Visible = true;
                gridView8.Columns.ColumnByName("gridColumn6").Visible = true;
                gridView8.Columns.ColumnByName("colRegion2").Visible = false;
                // The grid is refreshed after the source swap so it redraws rows from the newly
                // bound list.
                gridControl3.RefreshDataSource();
            }
            if (radioGroup1.SelectedIndex == 1)
            {
                DepartureInfoBindingSource.DataSource = HotelList;
                gridView8.Columns.ColumnByName("gridColumn4").Visible = true;
                gridView8.Columns.ColumnByName("gridColumn5").Visible = false;
                gridView8.Columns.ColumnByName("gridColumn6").Visible = false;
                gridView8.Columns.ColumnByName("colRegion2").Visible = true;
                gridControl3.RefreshDataSource();
            }
            if (radioGroup1.SelectedIndex == 2)
            {
                DepartureInfoBindingSource.DataSource = RegionList;
                gridView8.Columns.ColumnByName("gridColumn4").Visible = true;
                gridView8.Columns.ColumnByName("gridColumn5").Visible = false;
                gridView8.Columns.ColumnByName("gridColumn6").Visible = false;
                gridView8.Columns.ColumnByName("colRegion2").Visible = false;
                gridControl3.RefreshDataSource();	
            }
        }

        private void repositoryItemPopupContainerEdit4_QueryPopUp(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs when the arrival-to popup closes with its value accepted. The focused gridView9 row
        /// is cast to TransferChouseInfo whichever list is bound. Its RecId goes into the id field
        /// that matches radioGroup3. For example, with index 1 and a focused RecId of 57,
        /// ArrToHotelId becomes 57 and ArrToFlightId and ArrToRegionId become 0. Nothing changes
        /// when no row or no customer is focused.
        /// </summary>
        private void repositoryItemPopupContainerEdit4_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            TransferChouseInfo oSelected = (TransferChouseInfo)gridView9.GetFocusedRow();
            if (oSelected != null)
            {
                OnlyTransferCustomer oResCustomer = (OnlyTransferCustomer)gridView4.GetFocusedRow();
                if (oResCustomer != null)
                {
                    // Zeroing the two other ids keeps at most one arrival-to target set. The Popup
                    // handler depends on this, because it checks all three fields and the last
                    // positive one decides the focused list.
                    if (radioGroup3.SelectedIndex == 0)
                    {
                        oResCustomer.ArrToFlightId = oSelected.RecId;
                        oResCustomer.ArrToHotelId = 0;
                        oResCustomer.ArrToRegionId = 0;
                    }                    
                    if (radioGroup3.SelectedIndex == 1)
                    {
                        oResCustomer.ArrToHotelId = oSelected.RecId;
                        oResCustomer.ArrToRegionId = 0;
                        oResCustomer.ArrToFlightId = 0;
                    }
                    if (radioGroup3.SelectedIndex == 2)
                    {
                        oResCustomer.ArrToRegionId = oSelected.RecId;
                        oResCustomer.ArrToHotelId = 0;
                        oResCustomer.ArrToFlightId = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Same switch as radioGroup1's handler, but for the arrival-to grid. Index 0 binds
        /// FlightList here, while the departure pickers bind FlightToList for flights.
        /// </summary>
        private void radioGroup3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup3.SelectedIndex == 0)
            {
                ArrivalToSource.DataSource = FlightList;
                gridView9.Columns.ColumnByName("gridColumn8").Visible = false;
                gridView9.Columns.ColumnByName("gridColumn9").Visible = true;
                gridView9.Columns.ColumnByName("gridColumn10").Visible = true;
                gridView9.Columns.ColumnByName("colRegion").Visible = false;
                gridControl4.RefreshDataSource();
            }
            if (radioGroup3.SelectedIndex == 1)
            {
                ArrivalToSource.DataSource = HotelList;
                gridView9.Columns.ColumnByName("gridColumn8").Visible = true;
                gridView9.Columns.ColumnByName("gridColumn9").Visible = false;
                gridView9.Columns.ColumnByName("gridColumn10").Visible = false;
                gridView9.Columns.ColumnByName("colRegion").Visible = true;
                gridControl4.RefreshDataSource();
            }
            if (radioGroup3.SelectedIndex == 2)
            {
                ArrivalToSource.DataSource = RegionList;
                gridView9.Columns.ColumnByName("gridColumn8").Visible = true;
                gridView9.Columns.ColumnByName("gridColumn9").Visible = false;
                gridView9.Columns.ColumnByName("gridColumn10").Visible = false;
                gridView9.Columns.ColumnByName("colRegion").Visible = false;
                gridControl4.RefreshDataSource();
            }	
        }

        /// <summary>
        /// Binds the departure-to grid to FlightToList, HotelList or RegionList by radioGroup4's
        /// index. It toggles gridColumn12 to gridColumn14 and colRegion1 in the same pattern as the
        /// other pickers.
        /// </summary>
        private void radioGroup4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup4.SelectedIndex == 0)
            {
                DepToSource.DataSource = FlightToList;
                gridView10.Columns.ColumnByName("gridColumn12").Visible = false;
                gridView10.Columns.ColumnByName("gridColumn13").Visible = true;
                gridView10.Columns.ColumnByName("gridColumn14").Visible = true;
                gridView10.Columns.ColumnByName("colRegion1").Visible = false;
                gridControl5.RefreshDataSource();
            }
            if (radioGroup4.SelectedIndex == 1)
            {
                DepToSource.DataSource = HotelList;
                gridView10.Columns.ColumnByName("gridColumn12").Visible = true;
                gridView10.Columns.ColumnByName("gridColumn13").Visible = false;
                gridView10.Columns.ColumnByName("gridColumn14").Visible = false;
                gridView10.Columns.ColumnByName("colRegion1").Visible = true;
                gridControl5.RefreshDataSource();
            }
            if (radioGroup4.SelectedIndex == 2)
            {
                DepToSource.DataSource = RegionList;
                gridView10.Columns.ColumnByName("gridColumn12").Visible = true;
                gridView10.Columns.ColumnByName("gridColumn13").Visible = false;
                gridView10.Columns.ColumnByName("gridColumn14").Visible = false;
                gridView10.Columns.ColumnByName("colRegion1").Visible = false;
                gridControl5.RefreshDataSource();
            }	
        }
        private void repositoryItemPopupContainerEdit5_QueryPopUp(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Mirrors the arrival-to result handler for departure-to. It takes the focused gridView10
        /// row's RecId, stores it in the Dep*Id field chosen by radioGroup4 and clears the other
        /// two Dep*Id fields.
        /// </summary>
        private void repositoryItemPopupContainerEdit5_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            TransferChouseInfo oSelected = (TransferChouseInfo)gridView10.GetFocusedRow();
            if (oSelected != null)
            {
                OnlyTransferCustomer oResCustomer = (OnlyTransferCustomer)gridView4.GetFocusedRow();
                if (oResCustomer != null)
                {
                    if (radioGroup4.SelectedIndex == 0)
                    {
                        oResCustomer.DepToFlightId = oSelected.RecId;
                        oResCustomer.DepToHotelId = 0;
                        oResCustomer.DepToRegionId = 0;
                    }                    
                    if (radioGroup4.SelectedIndex == 1)
                    {
                        oResCustomer.DepToHotelId = oSelected.RecId;
                        oResCustomer.DepToRegionId = 0;
                        oResCustomer.DepToFlightId = 0;
                    }
                    if (radioGroup4.SelectedIndex == 2)
                    {
                        oResCustomer.DepToRegionId = oSelected.RecId;
                        oResCustomer.DepToHotelId = 0;
                        oResCustomer.DepToFlightId = 0;
                    }
                }
            }
        }

        private void OnlyTransferEdit_Shown(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
        }

        /// <summary>
        /// Before the arrival-from popup opens, it restores the saved choice. It picks the radio
        /// index for whichever ArrFrom id is positive, then focuses that record in gridView6. A
        /// null or zero id is skipped.
        /// </summary>
        private void repositoryItemPopupContainerEdit2_Popup(object sender, EventArgs e)
        {
            OnlyTransferCustomer oResCustomer = (OnlyTransferCustomer)gridView4.GetFocusedRow();
            if (oResCustomer != null)
            {
                // Any pending edit in the popup grid is closed first, so the focus changes below
                // act on a settled view.
                this.gridView6.CloseEditor();
                // The three checks are not exclusive. If both ArrFromFlightId and ArrFromRegionId
                // were positive, the region branch runs last, so index 2 and the region row win.
                if ((oResCustomer.ArrFromFlightId ?? 0) > 0)
                {
                    radioGroup2.SelectedIndex = 0;
                    gridView6.RefreshData();
                    gridControl1.RefreshDataSource();
                    // FindIndex gives the position in the list. GetRowHandle turns that position
                    // into a view row handle. This assumes the grid is bound to FlightList in that
                    // same order by now.
                    int nIndex = FlightList.FindIndex(r => r.RecId == (oResCustomer.ArrFromFlightId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView6.GetRowHandle(nIndex); 
                        // GetRowHandle returns a negative handle when the data row has no visible
                        // row, for example when it is filtered out. In that case focus is left
                        // alone.
                        if (nIndexView >= 0)
                        {
                            gridView6.FocusedRowHandle = nIndexView;
                        }
                    } 
                }
                // The hotel branch has no RefreshData call, unlike the flight branch above. It
                // relies on the row handle lookup against whatever gridView6 holds after the radio
                // index is set.
                if ((oResCustomer.ArrFromHotelId ?? 0) > 0)
                {
                    radioGroup2.SelectedIndex = 1;
                    int nIndex = HotelList.FindIndex(r => r.RecId == (oResCustomer.ArrFromHotelId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView6.GetRowHandle(nIndex); 
                        if (nIndexView >= 0)
                        {
                            gridView6.FocusedRowHandle = nIndexView;
                        }
                    } 
                }
                if ((oResCustomer.ArrFromRegionId ?? 0) > 0)
                {
                    radioGroup2.SelectedIndex = 2;
                    int nIndex = RegionList.FindIndex(r => r.RecId == (oResCustomer.ArrFromRegionId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView6.GetRowHandle(nIndex);
                        if (nIndexView >= 0)
                        {
                            gridView6.FocusedRowHandle = nIndexView;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores the arrival-to picker from ArrToFlightId, ArrToHotelId or ArrToRegionId.
        /// Flights are found in FlightList. As in the other Popup handlers, the last positive id in
        /// flight, hotel, region order decides the radio index and the focused row.
        /// </summary>
        private void repositoryItemPopupContainerEdit4_Popup(object sender, EventArgs e)
        {
            OnlyTransferCustomer oResCustomer = (OnlyTransferCustomer)gridView4.GetFocusedRow();
            if (oResCustomer != null)
            {
                this.gridView9.CloseEditor();
                if ((oResCustomer.ArrToFlightId ?? 0) > 0)
                {
                    radioGroup3.SelectedIndex = 0;
                    // The lookup matches the stored id against RecId. An id that is no longer in
                    // FlightList gives -1, so the radio index changes but no row is focused.
                    int nIndex = FlightList.FindIndex(r => r.RecId == (oResCustomer.ArrToFlightId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView9.GetRowHandle(nIndex);
                        if (nIndexView >= 0)
                        {
                            gridView9.FocusedRowHandle = nIndexView;
                        }
                    }
                }
                if ((oResCustomer.ArrToHotelId ?? 0) > 0)
                {
                    radioGroup3.SelectedIndex = 1;
                    int nIndex = HotelList.FindIndex(r => r.RecId == (oResCustomer.ArrToHotelId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView9.GetRowHandle(nIndex); 
                        if (nIndexView >= 0)
                        {
                            gridView9.FocusedRowHandle = nIndexView;
                        }
                    }
                }
                if ((oResCustomer.ArrToRegionId ?? 0) > 0)
                {
                    radioGroup3.SelectedIndex = 2;
                    int nIndex = RegionList.FindIndex(r => r.RecId == (oResCustomer.ArrToRegionId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView9.GetRowHandle(nIndex);
                        if (nIndexView >= 0)
                        {
                            gridView9.FocusedRowHandle = nIndexView;
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Restores the departure-from picker. Flights are looked up in FlightToList, the same list
        /// radioGroup1 binds at index 0. The row positions found here therefore line up with the
        /// grid's data source.
        /// </summary>
        private void repositoryItemPopupContainerEdit3_Popup(object sender, EventArgs e)
        {
            OnlyTransferCustomer oResCustomer = (OnlyTransferCustomer)gridView4.GetFocusedRow();
            if (oResCustomer != null)
            {
                this.gridView8.CloseEditor();
                if ((oResCustomer.DepFromFlightId ?? 0) > 0)
                {
                    radioGroup1.SelectedIndex = 0;
                    int nIndex = FlightToList.FindIndex(r => r.RecId == (oResCustomer.DepFromFlightId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView8.GetRowHandle(nIndex); 
                        if (nIndexView >= 0)
                        {
                            gridView8.FocusedRowHandle = nIndexView;
                        }
                    }
                }
                if ((oResCustomer.DepFromHotelId ?? 0) > 0)
                {
                    radioGroup1.SelectedIndex = 1;
                    int nIndex = HotelList.FindIndex(r => r.RecId == (oResCustomer.DepFromHotelId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView8.GetRowHandle(nIndex);
                        if (nIndexView >= 0)
                        {
                            gridView8.FocusedRowHandle = nIndexView;
                        }
                    }
                }
                if ((oResCustomer.DepFromRegionId ?? 0) > 0)
                {
                    radioGroup1.SelectedIndex = 2;
                    int nIndex = RegionList.FindIndex(r => r.RecId == (oResCustomer.DepFromRegionId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView8.GetRowHandle(nIndex); 
                        if (nIndexView >= 0)
                        {
                            gridView8.FocusedRowHandle = nIndexView;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores the departure-to picker from the Dep*Id fields that
        /// repositoryItemPopupContainerEdit5_QueryResultValue writes. It looks flights up in
        /// FlightToList, the list radioGroup4 binds at index 0.
        /// </summary>
        private void repositoryItemPopupContainerEdit5_Popup(object sender, EventArgs e)
        {
            OnlyTransferCustomer oResCustomer = (OnlyTransferCustomer)gridView4.GetFocusedRow();
            if (oResCustomer != null)
            {
                this.gridView10.CloseEditor();
                if ((oResCustomer.DepToFlightId ?? 0) > 0)
                {
                    radioGroup4.SelectedIndex = 0;
                    int nIndex = FlightToList.FindIndex(r => r.RecId == (oResCustomer.DepToFlightId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView10.GetRowHandle(nIndex);
                        if (nIndexView >= 0)
                        {
                            gridView10.FocusedRowHandle = nIndexView;
                        }
                    }
                }
                if ((oResCustomer.DepToHotelId ?? 0) > 0)
                {
                    radioGroup4.SelectedIndex = 1;
                    int nIndex = HotelList.FindIndex(r => r.RecId == (oResCustomer.DepToHotelId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView10.GetRowHandle(nIndex);
                        if (nIndexView >= 0)
                        {
                            gridView10.FocusedRowHandle = nIndexView;
                        }
                    }
                }
                if ((oResCustomer.DepToRegionId ?? 0) > 0)
                {
                    radioGroup4.SelectedIndex = 2;
                    int nIndex = RegionList.FindIndex(r => r.RecId == (oResCustomer.DepToRegionId ?? 0));
                    if (nIndex != -1)
                    {

                        int nIndexView = gridView10.GetRowHandle(nIndex); 
                        if (nIndexView >= 0)
                        {
                            gridView10.FocusedRowHandle = nIndexView;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes the popup of the editor currently active in gridView4. ClosePopup, unlike
        /// CancelPopup, accepts the popup's value, and that acceptance is what triggers the
        /// QueryResultValue handlers that write the ids.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            PopupContainerEdit popup = gridView4.ActiveEditor as PopupContainerEdit;
            popup.ClosePopup();
        }

        /// <summary>
        /// Opens the special price form without blocking. It passes this form as Owner, together
        /// with the transfer's invoice calc controls and RecId.
        /// </summary>
        private void barButtonItem5_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnlySpecialPrice frm = new OnlySpecialPrice();
            frm.Owner = this;
            frm.Show(oTransfer.InvoiceCalcControls, oTransfer.RecId);
        }

        /// <summary>
        /// Merges edited price rows into oTransfer.InvoiceCalcControls, matching by RecId. Matched
        /// rows take Amount, Remark, CurrencyId (null becomes 0) and PrivatePrice from the incoming
        /// item. Unmatched items are added only when their PrivatePrice casts to 1; all other
        /// unmatched items are dropped.
        /// </summary>
        internal void ApplySpecialPrice(List<InvoiceCalcControl> oInvoice)
        {
            foreach (InvoiceCalcControl item in oInvoice)
            {
                int nCntrlIndex = oTransfer.InvoiceCalcControls.FindIndex(r => r.RecId == item.RecId);
                if (nCntrlIndex > -1)
                {
                    oTransfer.InvoiceCalcControls[nCntrlIndex].Amount = item.Amount;
                    oTransfer.InvoiceCalcControls[nCntrlIndex].Remark = item.Remark;
                    oTransfer.InvoiceCalcControls[nCntrlIndex].CurrencyId = item.CurrencyId ?? 0;                  

                    // Only rows with a positive RecId are marked Modified or Deleted. A row with
                    // RecId of 0 or less keeps its current State while its values are still
                    // overwritten.
                    if (oTransfer.InvoiceCalcControls[nCntrlIndex].RecId > 0)
                    {
                        oTransfer.InvoiceCalcControls[nCntrlIndex].State = State.Modified;
                        // A stored row whose RoundTrip casts to 4 and whose PrivatePrice is null
                        // or 0 is marked Deleted instead of Modified. The State is set twice, so
                        // this check overrides the line above.
                        if ((int?)(item.RoundTrip) == 4 && (item.PrivatePrice ?? 0) == 0)
                        {
                            
                            oTransfer.InvoiceCalcControls[nCntrlIndex].State = State.Deleted;
                        }
                    }
                    // PrivatePrice is copied after the state checks. Those checks read the
                    // incoming item's value, not the stored one, so the order does not change the
                    // outcome.
                    oTransfer.InvoiceCalcControls[nCntrlIndex].PrivatePrice = item.PrivatePrice;
                    
                }
                else
                {
                    // When an item is added, it is given State.New only if its RecId is zero or
                    // negative. An item that already has a positive RecId is added with the State
                    // it came in with.
                    if ((int?)(item.PrivatePrice) == 1)
                    {
                        if (item.RecId <= 0)
                            item.State = BelteTix.Data.State.New;
                        oTransfer.InvoiceCalcControls.Add(item);
                    }
                    
                }
                
            }
            
        }

        /// <summary>
        /// Builds one OnlyTransferCustomer with a new Customer from the wizard data and appends it
        /// to oTransfer.OnlyTransferCustomers. The link CustomerId and Customer.RecId both take the
        /// current customerStartId, and both records are marked New.
        /// </summary>
        private void AddCustomer(GroupReservationCustomer customer, string title, byte? age)
        {
            OnlyTransferCustomer oCustomer = new OnlyTransferCustomer();
            oCustomer.OnlyTransferId = oTransfer.RecId;
            oCustomer.State = BelteTix.Data.State.New;
            oCustomer.CustomerId = customerStartId;
            oCustomer.Customer = new BelteTix.Data.Customer();
            oCustomer.Customer.RecId = customerStartId;            
            oCustomer.Customer.State = BelteTix.Data.State.New;
            oCustomer.Customer.FirstName = customer.Firstname;
            oCustomer.Customer.LastName = customer.Lastname;
            oCustomer.Customer.Titler = title;
            oCustomer.Customer.BirthDate = customer.BirthDate;
            oCustomer.Customer.Age = age;
            oCustomer.Customer.PassNo = string.Empty;
            oCustomer.Customer.PassSerialNo = string.Empty;
            oCustomer.Customer.Country = customer.CountryId;
            // A positive form-level countryId overrides the country taken from the wizard
            // customer. Zero or less keeps customer.CountryId.
            if (countryId > 0)
                oCustomer.Customer.Country = countryId;
            // The wizard's boolean flags are stored as nullable bytes: 1 for true and 0 for false.
            oCustomer.DepFreeTransfer = (byte?)(customer.IsDepartureFree ? 1 : 0);
            oCustomer.DepFromFlightId = customer.DepartureFromFlightId;
            oCustomer.DepFromHotelId = customer.DepartureFromHotelId;
            oCustomer.DepFromRegionId = customer.DepartureFromRegionId;
            oCustomer.DepTransfer = (byte?)(customer.IsOnlyDepartureTransfer ? 1 : 0);
            oCustomer.DepTransferType = customer.DepartureOnlyTransferType;
            oCustomer.DepTransferDate = customer.DepartureOnlyTransferDate;
            oCustomer.DepToFlightId = customer.DepartureToFlightId;
            oCustomer.DepToHotelId = customer.DepartureToHotelId;
            oCustomer.DepToRegionId = customer.DepartureToRegionId;
            oCustomer.ArrFreeTransfer = (byte?)(customer.IsArrivalFree ? 1 : 0);
            oCustomer.ArrFromFlightId = customer.ArrivalOnlyFlightId;
            oCustomer.ArrFromHotelId = customer.ArrivalOnlyFromHotelId;
            oCustomer.ArrFromRegionId = customer.ArrivalOnlyFromRegionId;
            oCustomer.ArrToFlightId = customer.ArrivalToFlightId;
            oCustomer.ArrToHotelId = customer.ArrivalToHotelId;
            oCustomer.ArrToRegionId = customer.ArrivalToRegionId;
            oCustomer.ArrTransfer = (byte?)(customer.IsOnlyArrivalTransfer ? 1 : 0);
            oCustomer.ArrTransferDate = customer.ArrivalOnlyTransferDate;
            oCustomer.ArrTransferType = customer.ArrivalOnlyTransferType;
            oTransfer.OnlyTransferCustomers.Add(oCustomer);
            // Incrementing after each add gives every new customer its own provisional id. For
            // example, if the counter is X, adding two adults and one child uses X, X+1 and X+2
            // and leaves the counter at X+3.
            customerStartId++;
        }

        /// <summary>
        /// Opens the group customer wizard in only-transfer mode. It is pre-filled with the
        /// transfer's begin and end dates as the arrival and departure transfer dates. When the
        /// dialog returns OK, it adds one customer per counted passenger.
        /// </summary>
        private void barButtonItem18_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GroupReservationCustomerWizard frm = new GroupReservationCustomerWizard();
            GroupReservationCustomer oGroupCustomer = new GroupReservationCustomer();
            oGroupCustomer.ArrivalOnlyTransferDate = oTransfer.BeginDate;
            oGroupCustomer.DepartureOnlyTransferDate = oTransfer.EndDate;
            // With a positive OperatorId, the operator's transfer type, arrival and departure
            // flights are used as defaults, but only where each of those values is positive.
            // FirstOrDefault returns null when the operator id is not in operatorList, so the
            // defaults are applied only when an operator is found.
            Operator oOperator = BelteTixMain.operatorList.Where(r => r.RecId == (oTransfer.OperatorId ?? 0)).FirstOrDefault();
            if ((oTransfer.OperatorId ?? 0) > 0 && oOperator != null)
            {
                if ((oOperator.TransferType ?? 0) > 0)
                {
                    oGroupCustomer.ArrivalOnlyTransferType = oOperator.TransferType ?? 0;
                    oGroupCustomer.DepartureOnlyTransferType = oOperator.TransferType ?? 0;
                }
                if ((oOperator.ArrivalFlight ?? 0) > 0)
                {
                    oGroupCustomer.ArrivalOnlyFlightId = oOperator.ArrivalFlight ?? 0;
                }
                if ((oOperator.DepartureFlight ?? 0) > 0)
                {
                    oGroupCustomer.DepartureFromFlightId = oOperator.DepartureFlight ?? 0;
                }
                // Country is copied whenever an operator is found, even though the three defaults
                // above are each guarded by a positive check.
                oGroupCustomer.CountryId = oOperator.CountryId;
            }
            frm.Customer = oGroupCustomer;
            frm.IsOnlyTransfer = true;
            if (frm.ShowDialog() == DialogResult.OK)
            {


                // Each loop runs Count times and does nothing when its count is zero or less.
                // PaxCount 2, ChildCount 1 and InfCount 0 give two "Mr" customers with Age, one
                // "Chd" customer with ChildAge, and no "Inf" customers. Every copy shares the same
                // name and route fields.
                for (int i = 1; i <= frm.Customer.PaxCount; i++)
                {
                    AddCustomer(frm.Customer, "Mr", frm.Customer.Age);
                }
                for (int i = 1; i <= frm.Customer.ChildCount; i++)
                {
                    AddCustomer(frm.Customer, "Chd", frm.Customer.ChildAge);
                }
                for (int i = 1; i <= frm.Customer.InfCount; i++)
                {
                    AddCustomer(frm.Customer, "Inf", 0);
                }
                // Refreshes the grid so it shows the customers just added to
                // OnlyTransferCustomers.
                gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// Shows the change log modally, filtered to table "OnlyTransfer" and this transfer's
        /// RecId. It does nothing when no transfer is loaded.
        /// </summary>
        private void barButtonItem19_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (oTransfer != null)
            {
                LogList frm = new LogList();
                frm.TableName = "OnlyTransfer";
                frm.RecId = oTransfer.RecId;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the extra-service popup for the customer focused in gridView4 and does nothing
        /// when no row is focused.
        /// </summary>
        private void barButtonItem20_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnlyTransferCustomer row = (OnlyTransferCustomer)gridView4.GetFocusedRow();
            if (row == null) return;
            // A missing list is replaced with an empty one on the row itself. The binding source
            // then edits the customer's own collection, so any services added in the popup stay
            // with that customer.
            if (row.OnlyTransferExtraServices == null) row.OnlyTransferExtraServices = new List<OnlyTransferExtraService>();
            bindingSourceExtraService.DataSource = row.OnlyTransferExtraServices;
            gridControl6.RefreshDataSource();
            popupExtraService.Show();
        }
    }
}
