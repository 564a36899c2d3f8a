/*
 * Drives the eight popup pickers on this form: four fill changeRequest and four fill
 * updateRequest, each for an arrival or departure From or To point. Before a popup opens, its
 * QueryPopUp handler binds a shared binding source to flights, hotels or regions, chosen by the
 * picker's radio group, and sets which grid columns show. The radio group's SelectedIndexChanged
 * handler does the same when the user switches kind. Closing the popup leads to QueryResultValue,
 * which shows the focused row's Code and stores its RecId in the request field for the chosen
 * kind.
 */
using System;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransferChangeForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Closes the departure-From popup and accepts the choice. On close, the editor raises its
        /// QueryResultValue event, and popupContainerEditDepFrom_QueryResultValue then writes the
        /// focused row's id into changeRequest.
        /// </summary>
        private void BtnDepFrom_Click(object sender, EventArgs e)
        {
            popupContainerEditDepFrom.ClosePopup();
        }

        /// <summary>
        /// Closes the departure-To popup. Its QueryResultValue handler then fills the DepTo fields
        /// of changeRequest from the focused row of gridViewDepTo.
        /// </summary>
        private void BtnDepTo_Click(object sender, EventArgs e)
        {
            popupContainerEditDepTo.ClosePopup();
        }

        /// <summary>
        /// Closes the update-side arrival-From popup. The value goes through
        /// popupContainerEditUpdateArrFrom_QueryResultValue into updateRequest, not changeRequest.
        /// </summary>
        private void BtnUpdateArrFrom_Click(object sender, EventArgs e)
        {
            popupContainerEditUpdateArrFrom.ClosePopup();
        }

        /// <summary>
        /// Closes the update-side arrival-To popup. Its QueryResultValue handler then sets the
        /// ArrTo ids on updateRequest from gridViewUpdateArrTo.
        /// </summary>
        private void BtnUpdateArrTo_Click(object sender, EventArgs e)
        {
            popupContainerEditUpdateArrTo.ClosePopup();
        }

        /// <summary>
        /// Closes the update-side departure-From popup. The focused row of gridViewUpdateDepFrom
        /// then goes to updateRequest.DepFrom* through its QueryResultValue handler.
        /// </summary>
        private void BtnUpdateDepFrom_Click(object sender, EventArgs e)
        {
            popupContainerEditUpdateDepFrom.ClosePopup();
        }

        /// <summary>
        /// Closes the update-side departure-To popup. Its QueryResultValue handler then fills
        /// updateRequest.DepTo* from gridViewUpdateDepTo.
        /// </summary>
        private void BtnUpdateDepTo_Click(object sender, EventArgs e)
        {
            popupContainerEditUpdateDepTo.ClosePopup();
        }

        /// <summary>
        /// Prepares the grid just before the popup opens. A radio group with no choice (-1)
        /// defaults to flights. The flight case is rebuilt here; for hotels and regions the grid
        /// is rebuilt by calling the radio group's SelectedIndexChanged handler.
        /// </summary>
        private void popupContainerEditArrFrom_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupArrFrom.SelectedIndex == -1)
                radioGroupArrFrom.SelectedIndex = 0;
            if (radioGroupArrFrom.SelectedIndex == 0)
            {
                // The From-side pickers use FlightList, while the To-side pickers use
                // FlightToList. ArrivalInfoBindingSource is also rebound by the DepFrom and update
                // From pickers, so whichever picker opens last sets its contents.
                ArrivalInfoBindingSource.DataSource = FlightList;
                // The flight layout hides the first and fourth named columns and shows the two
                // middle ones. These four visibility lines must match branch 0 of
                // radioGroupArrFrom_SelectedIndexChanged, so change both together.
                gridViewArrFrom.Columns.ColumnByName("colNamex").Visible = false;
                gridViewArrFrom.Columns.ColumnByName("colFromIdx2").Visible = true;
                gridViewArrFrom.Columns.ColumnByName("colToIdx2").Visible = true;
                gridViewArrFrom.Columns.ColumnByName("colRegionx3").Visible = false;
                // Refreshing after the source and column changes makes the grid show the newly
                // bound list before the popup is drawn.
                gridControlArrFrom.RefreshDataSource();
                radioGroupArrFrom.SelectedIndex = 0;

            }
            else
                radioGroupArrFrom_SelectedIndexChanged(radioGroupArrFrom, EventArgs.Empty);
        }

        /// <summary>
        /// Turns the grid selection into the editor's value and records the choice in
        /// changeRequest. QueryPopUp has already forced the radio index from -1 to 0, so after an
        /// open the index is expected to be 0, 1 or 2. Any other index would set only e.Value.
        /// </summary>
        private void popupContainerEditArrFrom_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // The focused row must be a TransferChouseInfo or null. Any other row type makes the
            // cast throw. With no focused row, neither e.Value nor changeRequest is touched.
            TransferChouseInfo rec = (TransferChouseInfo)gridViewArrFrom.GetFocusedRow();
            if (rec != null)
            {
                // The editor displays Code, while the request keeps the numeric RecId. The text
                // shown and the stored id therefore come from different fields of the same row.
                e.Value = rec.Code;
                // Each branch sets one id and zeroes the other two, so after a pick only the
                // chosen kind is non-zero. For example, with index 1 and RecId 57, ArrFromHotelId
                // becomes 57 and ArrFromFlightId and ArrFromRegionId become 0.
                if (radioGroupArrFrom.SelectedIndex == 0)
                {
                    changeRequest.ArrFromFlightId = rec.RecId;
                    changeRequest.ArrFromHotelId = 0;
                    changeRequest.ArrFromRegionId = 0;
                }
                if (radioGroupArrFrom.SelectedIndex == 1)
                {
                    changeRequest.ArrFromHotelId = rec.RecId;
                    changeRequest.ArrFromRegionId = 0;
                    changeRequest.ArrFromFlightId = 0;
                }
                if (radioGroupArrFrom.SelectedIndex == 2)
                {
                    changeRequest.ArrFromRegionId = rec.RecId;
                    changeRequest.ArrFromHotelId = 0;
                    changeRequest.ArrFromFlightId = 0;
                }
            }
        }

        /// <summary>
        /// Prepares the arrival-To grid on open. A missing choice (-1) defaults to flights (index
        /// 0). Hotels and regions go through radioGroupArrTo_SelectedIndexChanged.
        /// </summary>
        private void popupContainerEditArrTo_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupArrTo.SelectedIndex == -1)
                radioGroupArrTo.SelectedIndex = 0;
            if (radioGroupArrTo.SelectedIndex == 0)
            {
                // To-side pickers bind DepartureInfoBindingSource to FlightToList. That source is
                // shared with the DepTo and update To pickers, so opening this popup replaces
                // whatever list they last set.
                DepartureInfoBindingSource.DataSource = FlightToList;
                // Same visibility pattern as branch 0 of radioGroupArrTo_SelectedIndexChanged:
                // first and fourth columns hidden, two middle ones shown.
                gridViewArrTo.Columns.ColumnByName("gridColumn2").Visible = false;
                gridViewArrTo.Columns.ColumnByName("gridColumn3").Visible = true;
                gridViewArrTo.Columns.ColumnByName("gridColumn4").Visible = true;
                gridViewArrTo.Columns.ColumnByName("gridColumn5").Visible = false;
                gridControlArrTo.RefreshDataSource();
                radioGroupArrTo.SelectedIndex = 0;
            }
            else
                radioGroupArrTo_SelectedIndexChanged(radioGroupArrTo, EventArgs.Empty);
        }

        /// <summary>
        /// Copies the focused gridViewArrTo row into the editor value and the changeRequest ArrTo
        /// fields. Nothing changes when no row is focused.
        /// </summary>
        private void popupContainerEditArrTo_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            TransferChouseInfo rec = (TransferChouseInfo)gridViewArrTo.GetFocusedRow();
            if (rec != null)
            {
                e.Value = rec.Code;
                // Flight, hotel and region ids are mutually exclusive here. For example, index 2
                // with RecId 9 leaves ArrToRegionId 9 and the flight and hotel ids 0.
                if (radioGroupArrTo.SelectedIndex == 0)
                {
                    changeRequest.ArrToFlightId = rec.RecId;
                    changeRequest.ArrToHotelId = 0;
                    changeRequest.ArrToRegionId = 0;
                }
                if (radioGroupArrTo.SelectedIndex == 1)
                {
                    changeRequest.ArrToHotelId = rec.RecId;
                    changeRequest.ArrToRegionId = 0;
                    changeRequest.ArrToFlightId = 0;
                }
                if (radioGroupArrTo.SelectedIndex == 2)
                {
                    changeRequest.ArrToRegionId = rec.RecId;
                    changeRequest.ArrToHotelId = 0;
                    changeRequest.ArrToFlightId = 0;
                }
            }
        }

        /// <summary>
        /// Prepares the departure-From grid on open. It uses the same -1 default and flight rebuild
        /// as the arrival-From picker.
        /// </summary>
        private void popupContainerEditDepFrom_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupDepFrom.SelectedIndex == -1)
                radioGroupDepFrom.SelectedIndex = 0;
            if (radioGroupDepFrom.SelectedIndex == 0)
            {
                // Departure-From also draws flights from FlightList through
                // ArrivalInfoBindingSource, the same source and list as the arrival-From picker.
                ArrivalInfoBindingSource.DataSource = FlightList;
                // These visibility settings have to stay identical to branch 0 of
                // radioGroupDepFrom_SelectedIndexChanged.
                gridViewDepFrom.Columns.ColumnByName("gridColumn7").Visible = false;
                gridViewDepFrom.Columns.ColumnByName("gridColumn10").Visible = true;
                gridViewDepFrom.Columns.ColumnByName("gridColumn11").Visible = true;
                gridViewDepFrom.Columns.ColumnByName("gridColumn12").Visible = false;
                gridControlDepFrom.RefreshDataSource();
                radioGroupDepFrom.SelectedIndex = 0;

            }
            else
                radioGroupDepFrom_SelectedIndexChanged(radioGroupDepFrom, EventArgs.Empty);
        }

        /// <summary>
        /// Writes the chosen departure-From point into changeRequest and shows its Code. This runs
        /// after BtnDepFrom_Click closes the popup.
        /// </summary>
        private void popupContainerEditDepFrom_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            TransferChouseInfo rec = (TransferChouseInfo)gridViewDepFrom.GetFocusedRow();
            if (rec != null)
            {
                e.Value = rec.Code;
                // Only the id field for the selected kind keeps RecId; the other two are reset to
                // 0, clearing any earlier pick of a different kind.
                if (radioGroupDepFrom.SelectedIndex == 0)
                {
                    changeRequest.DepFromFlightId = rec.RecId;
                    changeRequest.DepFromHotelId = 0;
                    changeRequest.DepFromRegionId = 0;
                }
                if (radioGroupDepFrom.SelectedIndex == 1)
                {
                    changeRequest.DepFromHotelId = rec.RecId;
                    changeRequest.DepFromRegionId = 0;
                    changeRequest.DepFromFlightId = 0;
                }
                if (radioGroupDepFrom.SelectedIndex == 2)
                {
                    changeRequest.DepFromRegionId = rec.RecId;
                    changeRequest.DepFromHotelId = 0;
                    changeRequest.DepFromFlightId = 0;
                }
            }
        }

        /// <summary>
        /// Prepares the departure-To grid on open. Flights come from FlightToList; other kinds are
        /// rebuilt by radioGroupDepTo_SelectedIndexChanged.
        /// </summary>
        private void popupContainerEditDepTo_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupDepTo.SelectedIndex == -1)
                radioGroupDepTo.SelectedIndex = 0;
            if (radioGroupDepTo.SelectedIndex == 0)
            {
                // Binding DepartureInfoBindingSource here changes the list the other To-side
                // pickers see until they rebind it on their next open.
                DepartureInfoBindingSource.DataSource = FlightToList;
                gridViewDepTo.Columns.ColumnByName("gridColumn14").Visible = false;
                gridViewDepTo.Columns.ColumnByName("gridColumn15").Visible = true;
                gridViewDepTo.Columns.ColumnByName("gridColumn16").Visible = true;
                gridViewDepTo.Columns.ColumnByName("gridColumn17").Visible = false;
                gridControlDepTo.RefreshDataSource();
                radioGroupDepTo.SelectedIndex = 0;
            }
            else
                radioGroupDepTo_SelectedIndexChanged(radioGroupDepTo, EventArgs.Empty);
        }

        /// <summary>
        /// Converts the focused gridViewDepTo row into the editor value and the changeRequest DepTo
        /// ids. A null row leaves everything as it was.
        /// </summary>
        private void popupContainerEditDepTo_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            TransferChouseInfo rec = (TransferChouseInfo)gridViewDepTo.GetFocusedRow();
            if (rec != null)
            {
                e.Value = rec.Code;
                // For example, index 0 with RecId 12 gives DepToFlightId 12 and DepToHotelId and
                // DepToRegionId 0.
                if (radioGroupDepTo.SelectedIndex == 0)
                {
                    changeRequest.DepToFlightId = rec.RecId;
                    changeRequest.DepToHotelId = 0;
                    changeRequest.DepToRegionId = 0;
                }
                if (radioGroupDepTo.SelectedIndex == 1)
                {
                    changeRequest.DepToHotelId = rec.RecId;
                    changeRequest.DepToRegionId = 0;
                    changeRequest.DepToFlightId = 0;
                }
                if (radioGroupDepTo.SelectedIndex == 2)
                {
                    changeRequest.DepToRegionId = rec.RecId;
                    changeRequest.DepToHotelId = 0;
                    changeRequest.DepToFlightId = 0;
                }
            }
        }

        /// <summary>
        /// Update-side arrival-From picker. Same preparation as the change-side one, but on its own
        /// grid and radio group, and it still shares ArrivalInfoBindingSource.
        /// </summary>
        private void popupContainerEditUpdateArrFrom_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupUpdateArrFrom.SelectedIndex == -1)
                radioGroupUpdateArrFrom.SelectedIndex = 0;
            if (radioGroupUpdateArrFrom.SelectedIndex == 0)
            {
                // Because ArrivalInfoBindingSource is shared, preparing this popup rebinds the
                // source used by the change-side From pickers too.
                ArrivalInfoBindingSource.DataSource = FlightList;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn34").Visible = false;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn35").Visible = true;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn36").Visible = true;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn37").Visible = false;
                // The refresh is needed so the column layout and the new source appear together
                // when the popup opens.
                gridControlUpdateArrFrom.RefreshDataSource();
                radioGroupUpdateArrFrom.SelectedIndex = 0;

            }
            else
                radioGroupUpdateArrFrom_SelectedIndexChanged(radioGroupUpdateArrFrom, EventArgs.Empty);
        }

        /// <summary>
        /// Fills updateRequest, not changeRequest, so the update and change pickers never overwrite
        /// each other's ids. They do share the binding sources.
        /// </summary>
        private void popupContainerEditUpdateArrFrom_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            TransferChouseInfo rec = (TransferChouseInfo)gridViewUpdateArrFrom.GetFocusedRow();
            if (rec != null)
            {
                e.Value = rec.Code;
                // Each kind writes its RecId and zeroes the other two. For example, index 1 with
                // RecId 40 gives ArrFromHotelId 40, with ArrFromFlightId and ArrFromRegionId 0.
                if (radioGroupUpdateArrFrom.SelectedIndex == 0)
                {
                    updateRequest.ArrFromFlightId = rec.RecId;
                    updateRequest.ArrFromHotelId = 0;
                    updateRequest.ArrFromRegionId = 0;
                }
                if (radioGroupUpdateArrFrom.SelectedIndex == 1)
                {
                    updateRequest.ArrFromHotelId = rec.RecId;
                    updateRequest.ArrFromFlightId = 0;
                    updateRequest.ArrFromRegionId = 0;
                }
                if (radioGroupUpdateArrFrom.SelectedIndex == 2)
                {
                    updateRequest.ArrFromRegionId = rec.RecId;
                    updateRequest.ArrFromHotelId = 0;
                    updateRequest.ArrFromFlightId = 0;
                }
            }
        }

        /// <summary>
        /// Update-side arrival-To picker. It uses FlightToList through DepartureInfoBindingSource
        /// for flights and the radio group's change handler for hotels and regions.
        /// </summary>
        private void popupContainerEditUpdateArrTo_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupUpdateArrTo.SelectedIndex == -1)
                radioGroupUpdateArrTo.SelectedIndex = 0;
            if (radioGroupUpdateArrTo.SelectedIndex == 0)
            {
                // Rebinding the shared To-side source here affects the DepTo and ArrTo pickers
                // until their next open.
                DepartureInfoBindingSource.DataSource = FlightToList;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn29").Visible = false;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn30").Visible = true;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn31").Visible = true;
                gridViewUpdateArrTo.Columns.ColumnByName("gridColumn32").Visible = false;
                gridControlUpdateArrTo.RefreshDataSource();
                radioGroupUpdateArrTo.SelectedIndex = 0;
            }
            else
                radioGroupUpdateArrTo_SelectedIndexChanged(radioGroupUpdateArrTo, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the focused gridViewUpdateArrTo row in updateRequest's ArrTo fields and shows its
        /// Code. With no focused row, nothing is written.
        /// </summary>
        private void popupContainerEditUpdateArrTo_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            TransferChouseInfo rec = (TransferChouseInfo)gridViewUpdateArrTo.GetFocusedRow();
            if (rec != null)
            {
                e.Value = rec.Code;
                // The three id fields stay exclusive: only the branch matching the radio index
                // sets a non-zero value.
                if (radioGroupUpdateArrTo.SelectedIndex == 0)
                {
                    updateRequest.ArrToFlightId = rec.RecId;
                    updateRequest.ArrToHotelId = 0;
                    updateRequest.ArrToRegionId = 0;
                }
                if (radioGroupUpdateArrTo.SelectedIndex == 1)
                {
                    updateRequest.ArrToHotelId = rec.RecId;
                    updateRequest.ArrToFlightId = 0;
                    updateRequest.ArrToRegionId = 0;
                }
                if (radioGroupUpdateArrTo.SelectedIndex == 2)
                {
                    updateRequest.ArrToRegionId = rec.RecId;
                    updateRequest.ArrToHotelId = 0;
                    updateRequest.ArrToFlightId = 0;
                }
            }
        }

        /// <summary>
        /// Update-side departure-From picker. It follows the same steps as the other From pickers,
        /// on gridViewUpdateDepFrom.
        /// </summary>
        private void popupContainerEditUpdateDepFrom_QueryPopUp( object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupUpdateDepFrom.SelectedIndex == -1)
                radioGroupUpdateDepFrom.SelectedIndex = 0;
            if (radioGroupUpdateDepFrom.SelectedIndex == 0)
            {
                // Flights again come from FlightList through the shared ArrivalInfoBindingSource.
                ArrivalInfoBindingSource.DataSource = FlightList;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn24").Visible = false;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn25").Visible = true;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn26").Visible = true;
                gridViewUpdateDepFrom.Columns.ColumnByName("gridColumn27").Visible = false;
                gridControlUpdateDepFrom.RefreshDataSource();
                radioGroupUpdateDepFrom.SelectedIndex = 0;

            }
            else
                radioGroupUpdateDepFrom_SelectedIndexChanged(radioGroupUpdateDepFrom, EventArgs.Empty);
        }

        /// <summary>
        /// Records the update-side departure-From choice in updateRequest. Its display value is the
        /// row's Code.
        /// </summary>
        private void popupContainerEditUpdateDepFrom_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            TransferChouseInfo rec = (TransferChouseInfo)gridViewUpdateDepFrom.GetFocusedRow();
            if (rec != null)
            {
                e.Value = rec.Code;
                // For example, index 2 with RecId 3 sets DepFromRegionId to 3 and clears
                // DepFromHotelId and DepFromFlightId.
                if (radioGroupUpdateDepFrom.SelectedIndex == 0)
                {
                    updateRequest.DepFromFlightId = rec.RecId;
                    updateRequest.DepFromHotelId = 0;
                    updateRequest.DepFromRegionId = 0;
                }
                if (radioGroupUpdateDepFrom.SelectedIndex == 1)
                {
                    updateRequest.DepFromHotelId = rec.RecId;
                    updateRequest.DepFromFlightId = 0;
                    updateRequest.DepFromRegionId = 0;
                }
                if (radioGroupUpdateDepFrom.SelectedIndex == 2)
                {
                    updateRequest.DepFromRegionId = rec.RecId;
                    updateRequest.DepFromHotelId = 0;
                    updateRequest.DepFromFlightId = 0;
                }
            }
        }

        /// <summary>
        /// Update-side departure-To picker. It binds FlightToList for flights through
        /// DepartureInfoBindingSource and delegates other kinds to
        /// radioGroupUpdateDepTo_SelectedIndexChanged.
        /// </summary>
        private void popupContainerEditUpdateDepTo_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupUpdateDepTo.SelectedIndex == -1)
                radioGroupUpdateDepTo.SelectedIndex = 0;
            if (radioGroupUpdateDepTo.SelectedIndex == 0)
            {
                // This rebinding replaces the list the other To-side pickers last placed in
                // DepartureInfoBindingSource.
                DepartureInfoBindingSource.DataSource = FlightToList;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn19").Visible = false;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn20").Visible = true;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn21").Visible = true;
                gridViewUpdateDepTo.Columns.ColumnByName("gridColumn22").Visible = false;
                gridControlUpdateDepTo.RefreshDataSource();
                radioGroupUpdateDepTo.SelectedIndex = 0;
            }
            else
                radioGroupUpdateDepTo_SelectedIndexChanged(radioGroupUpdateDepTo, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the editor value to the focused row's Code and the matching updateRequest DepTo id.
        /// No focused row means no change.
        /// </summary>
        private void popupContainerEditUpdateDepTo_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            TransferChouseInfo rec = (TransferChouseInfo)gridViewUpdateDepTo.GetFocusedRow();
            if (rec != null)
            {
                e.Value = rec.Code;
                // Only the id for the selected kind keeps RecId; the other two are set to 0.
                if (radioGroupUpdateDepTo.SelectedIndex == 0)
                {
                    updateRequest.DepToFlightId = rec.RecId;
                    updateRequest.DepToHotelId = 0;
                    updateRequest.DepToRegionId = 0;
                }
                if (radioGroupUpdateDepTo.SelectedIndex == 1)
                {
                    updateRequest.DepToHotelId = rec.RecId;
                    updateRequest.DepToFlightId = 0;
                    updateRequest.DepToRegionId = 0;
                }
                if (radioGroupUpdateDepTo.SelectedIndex == 2)
                {
                    updateRequest.DepToRegionId = rec.RecId;
                    updateRequest.DepToHotelId = 0;
                    updateRequest.DepToFlightId = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds the arrival-From grid for the chosen kind: 0 uses FlightList, 1 uses HotelList,
        /// 2 uses RegionList. QueryPopUp also calls it for indices 1 and 2 with EventArgs.Empty.
        /// Any other index changes nothing.
        /// </summary>
        private void radioGroupArrFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupArrFrom.SelectedIndex == 0)
            {
                ArrivalInfoBindingSource.DataSource = FlightList;
                gridViewArrFrom.Columns.ColumnByName("colNamex").Visible = false;
                gridViewArrFrom.Columns.ColumnByName("colFromIdx2").Visible = true;
                gridViewArrFrom.Columns.ColumnByName("colToIdx2").Visible = true;
                gridViewArrFrom.Columns.ColumnByName("colRegionx3").Visible = false;
                gridControlArrFrom.RefreshDataSource();
            }
            // The hotel layout shows the first and fourth columns and hides the two middle ones.
            if (radioGroupArrFrom.SelectedIndex == 1)
            {
                ArrivalInfoBindingSource.DataSource = HotelList;
                gridViewArrFrom.Columns.ColumnByName("colNamex").Visible = true;
                gridViewArrFrom.Columns.ColumnByName("colFromIdx2").Visible = false;
                gridViewArrFrom.Columns.ColumnByName("colToIdx2").Visible = false;
                gridViewArrFrom.Columns.ColumnByName("colRegionx3").Visible = true;
                gridControlArrFrom.RefreshDataSource();
            }
            // The region layout shows only the first column; the other three are hidden.
            if (radioGroupArrFrom.SelectedIndex == 2)
            {
                ArrivalInfoBindingSource.DataSource = RegionList;
                gridViewArrFrom.Columns.ColumnByName("colNamex").Visible = true;
                gridViewArrFrom.Columns.ColumnByName("colFromIdx2").Visible = false;
                gridViewArrFrom.Columns.ColumnByName("colToIdx2").Visible = false;
                gridViewArrFrom.Columns.ColumnByName("colRegionx3").Visible = false;
                gridControlArrFrom.RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebuilds the arrival-To grid. It binds DepartureInfoBindingSource to FlightToList,
        /// HotelList or RegionList for index 0, 1 or 2.
        /// </summary>
        private void radioGroupArrTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupArrTo.SelectedIndex == 0)
            {
                DepartureInfoBindingSource.DataSource = FlightToList;
                gridViewArrTo.Columns.ColumnByName("gridColumn2").Visible = false;
                gridViewArrTo.Columns.ColumnByName("gridColumn3").Visible = true;
                gridViewArrTo.Columns.ColumnByName("gridColumn4").Visible = true;
                gridViewArrTo.Columns.ColumnByName("gridColumn5").Visible = false;
                gridControlArrTo.RefreshDataSource();
            }
            // Hotels share HotelList with every other picker. Only the flight lists differ between
            // From and To.
            if (radioGroupArrTo.SelectedIndex == 1)
            {
                DepartureInfoBindingSource.DataSource = HotelList;
                gridViewArrTo.Columns.ColumnByName("gridColumn2").Visible = true;
                gridViewArrTo.Columns.ColumnByName("gridColumn3").Visible = false;
                gridViewArrTo.Columns.ColumnByName("gridColumn4").Visible = false;
                gridViewArrTo.Columns.ColumnByName("gridColumn5").Visible = true;
                gridControlArrTo.RefreshDataSource();
            }
            // For regions, only gridColumn2 stays visible.
            if (radioGroupArrTo.SelectedIndex == 2)
            {
                DepartureInfoBindingSource.DataSource = RegionList;
                gridViewArrTo.Columns.ColumnByName("gridColumn2").Visible = true;
                gridViewArrTo.Columns.ColumnByName("gridColumn3").Visible = false;
                gridViewArrTo.Columns.ColumnByName("gridColumn4").Visible = false;
                gridViewArrTo.Columns.ColumnByName("gridColumn5").Visible = false;
                gridControlArrTo.RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebuilds the departure-From grid from FlightList, HotelList or RegionList through the
        /// shared ArrivalInfoBindingSource.
        /// </summary>
        private void radioGroupDepFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupDepFrom.SelectedIndex == 0)
            {
                ArrivalInfoBindingSource.DataSource = FlightList;
                gridViewDepFrom.Columns.ColumnByName("gridColumn7").Visible = false;
                gridViewDepFrom.Columns.ColumnByName("gridColumn10").Visible = true;
                gridViewDepFrom.Columns.ColumnByName("gridColumn11").Visible = true;
                gridViewDepFrom.Columns.ColumnByName("gridColumn12").Visible = false;
                gridControlDepFrom.RefreshDataSource();
            }
            // The hotel branch shows gridColumn7 and gridColumn12 and hides the two middle
            // columns.
            if (radioGroupDepFrom.SelectedIndex == 1)
            {
                ArrivalInfoBindingSource.DataSource = HotelList;
                gridViewDepFrom.Columns.ColumnByName("gridColumn7").Visible = true;
                gridViewDepFrom.Columns.ColumnByName("gridColumn10").Visible = false;
                gridViewDepFrom.Columns.ColumnByName("gridColumn11").Visible = false;
                gridViewDepFrom.Columns.ColumnByName("gridColumn12").Visible = true;
                gridControlDepFrom.RefreshDataSource();
            }
            if (radioGroupDepFrom.SelectedIndex == 2)
            {
                ArrivalInfoBindingSource.DataSource = RegionList;
                gridViewDepFrom.Columns.ColumnByName("gridColumn7").Visible = true;
                gridViewDepFrom.Columns.ColumnByName("gridColumn10").Visible = false;
                gridViewDepFrom.Columns.ColumnByName("gridColumn11").Visible = false;
                gridViewDepFrom.Columns.ColumnByName("gridColumn12").Visible = false;
                gridControlDepFrom.RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebuilds the departure-To grid through DepartureInfoBindingSource. It uses FlightToList
        /// for index 0.
        /// </summary>
        private void radioGroupDepTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupDepTo.SelectedIndex == 0)
            {
                DepartureInfoBindingSource.DataSource = FlightToList;
                gridViewDepTo.Columns.ColumnByName("gridColumn14").Visible = false;
                gridViewDepTo.Columns.ColumnByName("gridColumn15").Visible = true;
                gridViewDepTo.Columns.ColumnByName("gridColumn16").Visible = true;
                gridViewDepTo.Columns.ColumnByName("gridColumn17").Visible = false;
                gridControlDepTo.RefreshDataSource();
            }
            if (radioGroupDepTo.SelectedIndex == 1)
            {
                DepartureInfoBindingSource.DataSource = HotelList;
                gridViewDepTo.Columns.ColumnByName("gridColumn14").Visible = true;
                gridViewDepTo.Columns.ColumnByName("gridColumn15").Visible = false;
                gridViewDepTo.Columns.ColumnByName("gridColumn16").Visible = false;
                gridViewDepTo.Columns.ColumnByName("gridColumn17").Visible = true;
                gridControlDepTo.RefreshDataSource();
            }
            // The region branch shows only gridColumn14.
            if (radioGroupDepTo.SelectedIndex == 2)
            {
                DepartureInfoBindingSource.DataSource = RegionList;
                gridViewDepTo.Columns.ColumnByName("gridColumn14").Visible = true;
                gridViewDepTo.Columns.ColumnByName("gridColumn15").Visible = false;
                gridViewDepTo.Columns.ColumnByName("gridColumn16").Visible = false;
                gridViewDepTo.Columns.ColumnByName("gridColumn17").Visible = false;
                gridControlDepTo.RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebuilds the update-side arrival-From grid. QueryPopUp calls it directly for hotels and
        /// regions, so each branch here must stay consistent with the flight branch there.
        /// </summary>
        private void radioGroupUpdateArrFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroupUpdateArrFrom.SelectedIndex == 0)
            {
                ArrivalInfoBindingSource.DataSource = FlightList;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn34").Visible = false;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn35").Visible = true;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn36").Visible = true;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn37").Visible = false;
                gridControlUpdateArrFrom.RefreshDataSource();
            }
            // Hotels: gridColumn34 and gridColumn37 are shown; gridColumn35 and gridColumn36 are
            // hidden.
            if (radioGroupUpdateArrFrom.SelectedIndex == 1)
            {
                ArrivalInfoBindingSource.DataSource = HotelList;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn34").Visible = true;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn35").Visible = false;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn36").Visible = false;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn37").Visible = true;
                gridControlUpdateArrFrom.RefreshDataSource();
            }
            // Regions: only gridColumn34 is shown.
            if (radioGroupUpdateArrFrom.SelectedIndex == 2)
            {
                ArrivalInfoBindingSource.DataSource = RegionList;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn34").Visible = true;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn35").Visible = false;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn36").Visible = false;
                gridViewUpdateArrFrom.Columns.ColumnByName("gridColumn37").Visible = false;
                gridControlUpdateArrFrom.RefreshDataSource();
            }
        }
    }
}
