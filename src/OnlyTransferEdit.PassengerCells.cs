/*
 * Drives the passenger grid (gridView4) and its helper editors on this form. The cell-draw handler
 * changes only what each cell shows: it turns stored flight, hotel or region IDs into codes or
 * names from the lookup lists, lists extra-service codes, and paints deleted rows and missing
 * transfers red. The popup-container handlers write the row picked in gridView6 or gridView8 into
 * one of three location IDs and zero the other two, which is the shape the draw handler reads
 * back. The radio group chooses both the list shown in the popup and which ID gets the pick.
 * Keyboard handlers copy a value from the row above, set a title from a digit key, or split a
 * pasted full name. The voucher methods fetch or check voucher numbers through
 * BelteTixMain.rClient.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using RestSharp;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static DevExpress.Utils.Svg.CommonSvgImages;

namespace BelteTix
{
    public partial class OnlyTransferEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs for every cell as it is painted and changes only DisplayText and Appearance, never
        /// the bound OnlyTransferCustomer. For each location column the flight, hotel and region
        /// checks run in that order, so if more than one ID is positive the last one wins:
        /// ArrFromFlightId 5 with ArrFromRegionId 2 shows the region code. Each lookup ends in
        /// FirstOrDefault, so an ID with no matching RecId gives null and the cell shows blank.
        /// </summary>
        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            OnlyTransferCustomer oCust = this.gridView4.GetRow(e.RowHandle) as OnlyTransferCustomer;
            // colCustomer3 is blanked when its value is DateTime(1, 1, 1), which is also what
            // Convert.ToDateTime returns for a null cell, or when the customer's CalcAge is 1.
            if (e.Column == this.colCustomer3 && (Convert.ToDateTime(e.CellValue) == new DateTime(1, 1, 1) || oCust.Customer.CalcAge == 1))
            {
                e.DisplayText = "";
            }
            // Deleted rows get a red background in every column, not just one, because this check
            // is not tied to e.Column.
            if (oCust != null && oCust.Deleted == 1)
            {
                e.Appearance.BackColor = Color.Red;
            }
            // colSrc1ID shows the arrival origin from the ArrFrom IDs, using FlightList for
            // flights.
            if (e.Column == this.colSrc1ID)
            {
                if (oCust != null)
                {
                    if (oCust.ArrFromFlightId > 0)
                    {
                        e.DisplayText = FlightList.Where(r => r.RecId == oCust.ArrFromFlightId).Select(r => r.Code).FirstOrDefault();
                    }
                    if (oCust.ArrFromHotelId > 0)
                    {
                        e.DisplayText = HotelList.Where(r => r.RecId == oCust.ArrFromHotelId).Select(r => r.Name).FirstOrDefault();
                    }
                    if (oCust.ArrFromRegionId > 0)
                    {
                        e.DisplayText = RegionList.Where(r => r.RecId == oCust.ArrFromRegionId).Select(r => r.Code).FirstOrDefault();
                    }
                }
            }
            // colArrToFlightId shows the arrival destination from the ArrTo IDs, in the same
            // flight, hotel, region order.
            if (e.Column == this.colArrToFlightId)
            {
                if (oCust != null)
                {
                    if (oCust.ArrToFlightId > 0)
                    {
                        e.DisplayText = FlightList.Where(r => r.RecId == oCust.ArrToFlightId).Select(r => r.Code).FirstOrDefault();
                    }
                    if (oCust.ArrToHotelId > 0)
                    {
                        e.DisplayText = HotelList.Where(r => r.RecId == oCust.ArrToHotelId).Select(r => r.Name).FirstOrDefault();
                    }
                    if (oCust.ArrToRegionId > 0)
                    {
                        e.DisplayText = RegionList.Where(r => r.RecId == oCust.ArrToRegionId).Select(r => r.Code).FirstOrDefault();
                    }
                }
            }

            // Departure flights are looked up in FlightToList, not FlightList, while hotels and
            // regions use the same lists as the arrival columns.
            if (e.Column == this.colTrg1ID)
            {
                if (oCust != null)
                {
                    if (oCust.DepFromFlightId > 0)
                    {
                        e.DisplayText = FlightToList.Where(r => r.RecId == oCust.DepFromFlightId).Select(r => r.Code).FirstOrDefault();
                    }
                    if (oCust.DepFromHotelId > 0)
                    {
                        e.DisplayText = HotelList.Where(r => r.RecId == oCust.DepFromHotelId).Select(r => r.Name).FirstOrDefault();
                    }
                    if (oCust.DepFromRegionId > 0)
                    {
                        e.DisplayText = RegionList.Where(r => r.RecId == oCust.DepFromRegionId).Select(r => r.Code).FirstOrDefault();
                    }
                }
            }

            // GetValueOrDefault treats a null ArrTransfer as 0, so both null and 0 mark the cell
            // red.
            if (e.Column == this.colArrTransfer)
            {
                if (oCust != null)
                {
                    if (oCust.ArrTransfer.GetValueOrDefault() == 0)
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            // Same rule for DepTransfer: null or 0 paints the departure transfer cell red.
            if (e.Column == this.colDepTransfer)
            {
                if (oCust != null)
                {
                    if (oCust.DepTransfer.GetValueOrDefault() == 0)
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            // colDepToFlightId shows the departure destination from the DepTo IDs, again with
            // flights from FlightToList.
            if (e.Column == this.colDepToFlightId)
            {
                if (oCust != null)
                {
                    if (oCust.DepToFlightId > 0)
                    {
                        e.DisplayText = FlightToList.Where(r => r.RecId == oCust.DepToFlightId).Select(r => r.Code).FirstOrDefault();
                    }
                    if (oCust.DepToHotelId > 0)
                    {
                        e.DisplayText = HotelList.Where(r => r.RecId == oCust.DepToHotelId).Select(r => r.Name).FirstOrDefault();
                    }
                    if (oCust.DepToRegionId > 0)
                    {
                        e.DisplayText = RegionList.Where(r => r.RecId == oCust.DepToRegionId).Select(r => r.Code).FirstOrDefault();
                    }
                }
            }
            if (e.Column.FieldName == "colSrcFrom")
            {
            }
            if (e.Column.FieldName == "colSrcTo")
            {
            }
            if (e.Column.FieldName == "colTrgFrom")
            {
            }
            if (e.Column.FieldName == "colTrgTo")
            {
            }
            // The three extra-service columns share one pattern and differ only in the ArrDep
            // value they keep: 0 feeds colExtraServicesArr, 1 feeds colExtraServicesDep and 2
            // feeds colExtraServicesSub. Services flagged Deleted are skipped.
            if (e.Column == this.colExtraServicesArr)
            {
                if (oCust != null)
                {
                    if (oCust.OnlyTransferExtraServices != null)
                    {
                        string serviceType = "";
                        foreach (OnlyTransferExtraService item in oCust.OnlyTransferExtraServices)
                        {
                            if (item.ArrDep == 0 && !item.Deleted)
                            {
                                // Each kept service adds its type code and a comma. A
                                // ServiceTypeId with no match in ExtraServiceTypes adds only the
                                // comma, because concatenating null adds nothing.
                                serviceType += ExtraServiceTypes.Where(p => p.RecId == item.ServiceTypeId).Select(s => s.Code).FirstOrDefault() + ",";
                            }
                        }
                        // TrimEnd drops the trailing comma: codes A and B give "A,B". If no
                        // service matches, the cell shows an empty string rather than its raw
                        // value.
                        e.DisplayText = serviceType.TrimEnd(',');
                    }
                }
            }
            if (e.Column == this.colExtraServicesDep)
            {
                if (oCust != null)
                {
                    if (oCust.OnlyTransferExtraServices != null)
                    {
                        string serviceType = "";
                        foreach (OnlyTransferExtraService item in oCust.OnlyTransferExtraServices)
                        {
                            if (item.ArrDep == 1 && !item.Deleted)
                            {
                                serviceType += ExtraServiceTypes.Where(p => p.RecId == item.ServiceTypeId).Select(s => s.Code).FirstOrDefault() + ",";
                            }
                        }
                        e.DisplayText = serviceType.TrimEnd(',');
                    }
                }
            }
            if (e.Column == this.colExtraServicesSub)
            {
                if (oCust != null)
                {
                    if (oCust.OnlyTransferExtraServices != null)
                    {
                        string serviceType = "";
                        foreach (OnlyTransferExtraService item in oCust.OnlyTransferExtraServices)
                        {
                            if (item.ArrDep == 2 && !item.Deleted)
                            {
                                serviceType += ExtraServiceTypes.Where(p => p.RecId == item.ServiceTypeId).Select(s => s.Code).FirstOrDefault() + ",";
                            }
                        }
                        e.DisplayText = serviceType.TrimEnd(',');
                    }
                }
            }
        }
        /// <summary>
        /// Refreshing gridView4 when the layout view's focus moves makes every cell redraw through
        /// gridView4_CustomDrawCell.
        /// </summary>
        private void layoutView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.gridView4.RefreshData();
        }
        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }
        /// <summary>
        /// Only the button of kind Close opens a FlightList form, shown with this form as owner.
        /// Other buttons on the editor do nothing here.
        /// </summary>
        private void repositoryItemLookUpEdit8_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
            {
                FlightList frm = new FlightList();
                frm.Show(this);
            }
        }
        private void repositoryItemLookUpEdit8_EditValueChanged(object sender, EventArgs e)
        {
            string text = ((LookUpEdit)sender).Text;
        }
        /// <summary>
        /// After frm.Show returns, a positive RecId on frm.oFlight counts as a saved flight. It is
        /// fetched again through rClient.GetFlight and added to oInfo, and FlightSourceRefresh
        /// rebuilds the editor sources from that.
        /// </summary>
        private void repositoryItemSearchLookUpEdit1_AddNewValue(object sender, AddNewValueEventArgs e)
        {
            OnlyTransferCustomer oldrow = gridView4.GetFocusedRow() as OnlyTransferCustomer;
            FlightEdit frm = new FlightEdit();
            frm.Show(islemTipi.Yeni, 0, this);
            if (frm.oFlight.RecId > 0)
            {
                oInfo.Add(BelteTixMain.rClient.GetFlight(frm.oFlight.RecId));
                FlightSourceRefresh();
                if (oldrow != null)
                {
                }
            }
        }
        /// <summary>
        /// Works like repositoryItemSearchLookUpEdit1_AddNewValue, and also moves focus when a
        /// passenger row was focused before the edit form opened.
        /// </summary>
        private void repositoryItemSearchLookUpEdit2_AddNewValue(object sender, AddNewValueEventArgs e)
        {
            OnlyTransferCustomer oldrow = gridView4.GetFocusedRow() as OnlyTransferCustomer;
            FlightEdit frm = new FlightEdit();
            frm.Show(islemTipi.Yeni, 0, this);
            if (frm.oFlight.RecId > 0)
            {
                oInfo.Add(BelteTixMain.rClient.GetFlight(frm.oFlight.RecId));
                FlightSourceRefresh();
                if (oldrow != null)
                {
                    // Focus goes to colCustomer and then back, so after the source refresh the
                    // focused column ends on colTrg1ID.
                    gridView4.FocusedColumn = colCustomer;
                    gridView4.FocusedColumn = colTrg1ID;
                }
            }
        }
        /// <summary>
        /// When the new-item row gets focus, EnablColumn is called with 0 and true, first for "Trg"
        /// and then for "Src".
        /// </summary>
        private void gridView4_FocusedRowChanged_1(object sender, FocusedRowChangedEventArgs e)
        {
            if (gridView4.IsNewItemRow(e.FocusedRowHandle) == false)
            {
                OnlyTransferCustomer oldRow = gridView4.GetFocusedRow() as OnlyTransferCustomer;
                if (oldRow != null)
                {
                    
                }
            }
            else
            {
                EnablColumn(0, true, "Trg");
                EnablColumn(0, true, "Src");
            }
        }
       
        /// <summary>
        /// CloseEditor commits the checkbox value to the row as soon as its state changes, instead
        /// of waiting for the cell to lose focus.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            gridView4.CloseEditor();
        }
        private void gridView4_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == this.colCustomer3)
            {
            }
        }
        /// <summary>
        /// Ctrl+Enter copies a value down: it only acts when the focused column is editable and the
        /// focused row handle is not 0. If no row object is focused, as on the new-item row, a new
        /// row is added first and the value is copied into it.
        /// </summary>
        private void gridView4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Return)
            {
                if (gridView4.FocusedColumn.OptionsColumn.AllowEdit == true)
                {
                    if (gridView4.FocusedRowHandle != 0)
                    {
                        if (gridView4.GetFocusedRow() == null)
                        {
                            gridView4.AddNewRow();
                        }
                        int visibleIndex = gridView4.GetVisibleIndex(gridView4.FocusedRowHandle);
                        // Copies the value from the row at visibleIndex - 1 into the focused cell.
                        // That index is the focused row's visible index, so the source is the row
                        // above the focused one.
                        gridView4.SetRowCellValue(gridView4.FocusedRowHandle, gridView4.FocusedColumn, gridView4.GetRowCellValue(gridView4.GetVisibleRowHandle(visibleIndex - 1), gridView4.FocusedColumn));
                    }
                }
            }
        }

        /// <summary>
        /// With an operator set, this asks the server for the operator's last voucher and stores it
        /// in oTransfer. EndEdit then applies pending binding edits, and the voucher is shown in
        /// the caption and kept in VoucherNo. A null or non-positive OperatorId does nothing.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (oTransfer.OperatorId > 0)
            {
                oTransfer.Voucher = BelteTixMain.rClient.GetOnlyTransferLastVoucher(oTransfer.OperatorId.GetValueOrDefault());
                ReservationBindingSource.EndEdit();
                this.Text = "Voucher No :" + oTransfer.Voucher;
                VoucherNo = oTransfer.Voucher;
            }
        }
        /// <summary>
        /// Returns true only when an operator is set and the server accepts txtVoucher.Text for
        /// this operator and record (ErrorType 0). The caption and VoucherNo are set from
        /// oTransfer.Voucher before the check, not from the typed text.
        /// </summary>
        private bool ControlLastvocher()
        {
            if (oTransfer.OperatorId > 0)
            {
                this.Text = "Voucher No :" + oTransfer.Voucher;
                VoucherNo = oTransfer.Voucher;
                returnMessage rMessage = BelteTixMain.rClient.ControlLastVoucher(oTransfer.OperatorId.GetValueOrDefault(), oTransfer.RecId, txtVoucher.Text);
                if (rMessage.ErrorType != 0)
                {
                    // The server message and the "Dikkat!" caption both go through kelimeKontrol
                    // with this form's Name before they are shown.
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rMessage.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // With no operator the check fails without showing any message.
                return false;
            }

        }
        private void txtVoucher_Leave(object sender, EventArgs e)
        {
        }
        private void txtVoucher_EditValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The top-row digit keys 1 to 4 (Keys.D1 to Keys.D4, not the numeric keypad) set the
        /// editor to "Mr", "Mrs", "Chd" or "Inf". Any other key leaves the value alone.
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
        private void repositoryItemTextEdit1_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Splits a pasted full name on single spaces: the last word becomes LastName and all the
        /// earlier words, joined with spaces, become FirstName. For example, "X Y Z" gives
        /// FirstName "X Y" and LastName "Z". A paste with no space gives one word, so nothing
        /// changes.
        /// </summary>
        private void repositoryItemTextEdit2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.V)
            {
                // This runs on KeyUp after Ctrl+V, so EditValue already holds the pasted text. If
                // EditValue is null, it becomes an empty string and is skipped by the empty check.
                string pasteString = Convert.ToString((sender as TextEdit).EditValue);
                if (!string.IsNullOrEmpty(pasteString))
                {
                    OnlyTransferCustomer oldRow = gridView4.GetFocusedRow() as OnlyTransferCustomer;
                    string[] st1 = pasteString.Split(' ');
                    if (st1.Length > 1)
                    {
                        oldRow.Customer.LastName = st1[st1.Length - 1];
                        string sFirstName = string.Empty;
                        for (int i = 0; i < st1.Length - 1; i++)
                        {
                            sFirstName += string.Format("{0} ", st1[i]);
                        }
                        // FirstName is written both to the Customer object and back into the
                        // active editor. Without the second write, the editor would post the whole
                        // pasted string over FirstName when it closes.
                        oldRow.Customer.FirstName = sFirstName.Trim();
                        (sender as TextEdit).EditValue = sFirstName.Trim();
                        // colCustomer2 is redrawn because its value changed on the Customer
                        // object, outside the editor.
                        gridView4.RefreshRowCell(gridView4.FocusedRowHandle, colCustomer2);
                    }

                }
            }
        }
        private void ReservationEdit_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        public bool BuyLock { get; set; }
        public bool SaleLock { get; set; }
        private void repositoryItemPopupContainerEdit2_QueryPopUp(object sender, CancelEventArgs e)
        {
           
        }
        /// <summary>
        /// Takes the row focused in gridView6 and stores its RecId in one ArrFrom ID chosen by
        /// radioGroup2: 0 sets the flight, 1 the hotel, 2 the region. The other two are set to 0,
        /// so gridView4_CustomDrawCell finds only one positive ID. e.Value is not set; colSrc1ID
        /// gets its text from the draw handler.
        /// </summary>
        private void repositoryItemPopupContainerEdit2_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            TransferChouseInfo iRow = gridView6.GetFocusedRow() as TransferChouseInfo;
            if (iRow != null)
            {
                OnlyTransferCustomer EditRow = gridView4.GetFocusedRow() as OnlyTransferCustomer;
                if (EditRow != null)
                {
                    if (radioGroup2.SelectedIndex == 0)
                    {
                        EditRow.ArrFromFlightId = iRow.RecId;
                        EditRow.ArrFromHotelId = 0;
                        EditRow.ArrFromRegionId = 0;
                    }
                    if (radioGroup2.SelectedIndex == 1)
                    {
                        EditRow.ArrFromHotelId = iRow.RecId;
                        EditRow.ArrFromRegionId = 0;
                        EditRow.ArrFromFlightId = 0;
                    }
                    if (radioGroup2.SelectedIndex == 2)
                    {
                        EditRow.ArrFromRegionId = iRow.RecId;
                        EditRow.ArrFromHotelId = 0;
                        EditRow.ArrFromFlightId = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Rebinds gridView6 to FlightList, HotelList or RegionList and shows the columns that fit
        /// that list. The indexes match the ones repositoryItemPopupContainerEdit2_QueryResultValue
        /// uses, so the list the user picks from decides which ID gets the RecId.
        /// </summary>
        private void radioGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup2.SelectedIndex == 0)
            {
                
                ArrivalInfoBindingSource.DataSource = FlightList;
                gridView6.Columns.ColumnByName("colName").Visible = false;
                gridView6.Columns.ColumnByName("colFromId2").Visible = true;
                gridView6.Columns.ColumnByName("colToId2").Visible = true;
                gridView6.Columns.ColumnByName("colRegion3").Visible = false;
                this.gridControl1.RefreshDataSource();
            }
            if (radioGroup2.SelectedIndex == 1)
            {
                ArrivalInfoBindingSource.DataSource = HotelList;
                gridView6.Columns.ColumnByName("colName").Visible = true;
                gridView6.Columns.ColumnByName("colFromId2").Visible = false;
                gridView6.Columns.ColumnByName("colToId2").Visible = false;
                gridView6.Columns.ColumnByName("colRegion3").Visible = true;
                this.gridControl1.RefreshDataSource();
            }
            if (radioGroup2.SelectedIndex == 2)
            {
                ArrivalInfoBindingSource.DataSource = RegionList;
                gridView6.Columns.ColumnByName("colName").Visible = true;
                gridView6.Columns.ColumnByName("colFromId2").Visible = false;
                gridView6.Columns.ColumnByName("colToId2").Visible = false;
                gridView6.Columns.ColumnByName("colRegion3").Visible = false;
                this.gridControl1.RefreshDataSource();
            }
        }
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            
        }
        private void repositoryItemPopupContainerEdit3_QueryPopUp(object sender, CancelEventArgs e)
        {
          
        }
        /// <summary>
        /// The departure version of repositoryItemPopupContainerEdit2_QueryResultValue: it reads
        /// the row focused in gridView8 and uses radioGroup1 to set DepFromFlightId, DepFromHotelId
        /// or DepFromRegionId, clearing the other two. An index outside 0 to 2, or no focused row
        /// in either grid, changes nothing.
        /// </summary>
        private void repositoryItemPopupContainerEdit3_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            TransferChouseInfo iRow = gridView8.GetFocusedRow() as TransferChouseInfo;
            if (iRow != null)
            {
                OnlyTransferCustomer EditRow = gridView4.GetFocusedRow() as OnlyTransferCustomer;
                if (EditRow != null)
                {
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        EditRow.DepFromFlightId = iRow.RecId;
                        EditRow.DepFromHotelId = 0;
                        EditRow.DepFromRegionId = 0;
                    }
                    if (radioGroup1.SelectedIndex == 1)
                    {
                        EditRow.DepFromHotelId = iRow.RecId;
                        EditRow.DepFromRegionId = 0;
                        EditRow.DepFromFlightId = 0;
                    }
                    if (radioGroup1.SelectedIndex == 2)
                    {
                        EditRow.DepFromRegionId = iRow.RecId;
                        EditRow.DepFromHotelId = 0;
                        EditRow.DepFromFlightId = 0;
                    }
                }
            }
        }
    }
}
