/*
 * Event handlers for a reservation-detail form that keep the bound oReservationDetail, the
 * customer grid and the contract lookups in step with the user's edits. Leaving a date, board or
 * quota field writes its value into oReservationDetail, commits ReservationBindingSource, and then
 * reloads contracts through GetContractList or RefreshContracts. While ilkAcilis is set,
 * RefreshContracts fills the lookup sources but leaves the chosen contract ids alone. Flight and
 * hotel lookups copy their choice onto checked customers whose transfer flag is 1. Each customer's
 * extra services are edited in a popup grid with State tracking, and closing the popup rebuilds
 * that customer's comma-separated arrival and departure service codes.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;

namespace BelteTix
{
    partial class ReservationDetailEdit
    {
        /// <summary>
        /// Read by the Shown handler: when true, a ReservationSelectContract window opens as soon
        /// as the form appears.
        /// </summary>
        public bool PacketChose { get; set; }

        private void dtSaleDate_Leave(object sender, EventArgs e)
        {
            // The sale date must lie strictly between 1900-01-01 and 2099-01-01 and a hotel must
            // be chosen; sale contracts (type 2) also need a sale hotel, and a null Quata is
            // passed as 1.
            if (dtSaleDate.DateTime > new DateTime(1900, 1, 1) && dtSaleDate.DateTime < new DateTime(2099, 1, 1) && !string.IsNullOrEmpty((hotelSearchLookUpEdit.EditValue ?? "").ToString()))
            {
                oReservationDetail.SaleDate = dtSaleDate.DateTime;
                ReservationBindingSource.EndEdit();
                object saleHotel = srcSaleHotel.EditValue ?? "";
                if (!string.IsNullOrEmpty(saleHotel.ToString()))
                    GetContractList(oReservationDetail.SaleCheckinDate.Value, oReservationDetail.SaleCheckOutDate.Value, (int)saleHotel, dtSaleDate.DateTime, (byte)2, oReservationDetail.Quata.GetValueOrDefault((byte)1), false);
            }
        }

        private void ArrFlightlookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue becomes 0, so clearing the lookup leaves the customers unchanged.
            int flightId = (int)(ArrFlightlookUpEdit1.EditValue ?? 0);
            if (flightId > 0)
            {
                // ToList takes a snapshot of the checked customers with SrcTransfer 1 before the
                // loop changes their flight id.
                List<PCustomer> customers = Custom.Where(r => r.check && r.SrcTransfer == 1).ToList();
                foreach (PCustomer customer in customers)
                {
                    customer.SrcFlightId = flightId;
                }
                // The edits go straight into the PCustomer objects, so the grid has to be
                // refreshed to show them.
                grdCustomer.RefreshDataSource();
            }
        }

        private void DepFlightlookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            int flightId = (int)(DepFlightlookUpEdit1.EditValue ?? 0);
            if (flightId > 0)
            {
                // Same as the arrival flight, but for departure: checked customers with
                // TrgTransfer 1 get TrgFlightId.
                List<PCustomer> customers = Custom.Where(r => r.check && r.TrgTransfer == 1).ToList();
                foreach (PCustomer customer in customers)
                {
                    customer.TrgFlightId = flightId;
                }
                grdCustomer.RefreshDataSource();
            }
        }

        private void searchLookUpEdit2_EditValueChanged_1(object sender, EventArgs e)
        {
            int hotelId = (int)(searchLookUpEdit2.EditValue ?? 0);
            if (hotelId > 0)
            {
                // The arrival hotel goes to checked customers with SrcTransfer 1.
                List<PCustomer> customers = Custom.Where(r => r.check && r.SrcTransfer == 1).ToList();
                foreach (PCustomer customer in customers)
                {
                    customer.SrcHotelId = hotelId;
                }
                grdCustomer.RefreshDataSource();
            }
        }

        private void searchLookUpEdit7_EditValueChanged(object sender, EventArgs e)
        {
            int hotelId = (int)(searchLookUpEdit7.EditValue ?? 0);
            if (hotelId > 0)
            {
                // The departure hotel goes to checked customers with TrgTransfer 1.
                List<PCustomer> customers = Custom.Where(r => r.check && r.TrgTransfer == 1).ToList();
                foreach (PCustomer customer in customers)
                {
                    customer.TrgHotelId = hotelId;
                }
                grdCustomer.RefreshDataSource();
            }
        }

        private void ReservationDetailEdit_Shown(object sender, EventArgs e)
        {
            // The group caption and eight grid-column captions are passed through
            // BelteTixMain.kelimeKontrol with the form Name before the rest of the form is
            // localized at the end.
            layoutControlGroup2.Text = BelteTixMain.kelimeKontrol(Name, layoutControlGroup2.Text, false);
            colRecId.Caption = BelteTixMain.kelimeKontrol(Name, colRecId.Caption, false);
            colRemark6.Caption = BelteTixMain.kelimeKontrol(Name, colRemark6.Caption, false);
            gridColumn5.Caption = BelteTixMain.kelimeKontrol(Name, gridColumn5.Caption, false);
            gridColumn6.Caption = BelteTixMain.kelimeKontrol(Name, gridColumn6.Caption, false);
            gridColumn19.Caption = BelteTixMain.kelimeKontrol(Name, gridColumn19.Caption, false);
            gridColumn20.Caption = BelteTixMain.kelimeKontrol(Name, gridColumn20.Caption, false);
            gridColumn21.Caption = BelteTixMain.kelimeKontrol(Name, gridColumn21.Caption, false);
            gridColumn22.Caption = BelteTixMain.kelimeKontrol(Name, gridColumn22.Caption, false);
            if (PacketChose)
            {
                ReservationSelectContract selectContract = new ReservationSelectContract();
                // Collects the PacketId of every ResDailyDetails entry and hands the list to the
                // selector with the detail and this form.
                selectContract.UsedPackets = oReservationDetail.ResDailyDetails.Select(r => r.PacketId.Value).ToList();
                selectContract.Owner = this;
                selectContract.AcanForm = this;
                selectContract.Detail = oReservationDetail;
                // The selector is shown for the reservation's OperatorId.
                selectContract.Show(oRes.OperatorId.Value);
            }
            FormExtensions.localize(this, false, Name);
        }

        private void dtBuyCheckinDate_Leave(object sender, EventArgs e)
        {
            // DateTime(1,1,1) is the value of an unset date control, so nights are counted only
            // when both dates are set.
            if (dtBuyCheckinDate.DateTime != new DateTime(1, 1, 1) && dtBuyCheckOutDate.DateTime != new DateTime(1, 1, 1))
            {
                // TotalDays is a double: check-in on the 10th and check-out on the 14th give 4,
                // while times of day can give fractions.
                txtBuyDay.EditValue = (dtBuyCheckOutDate.DateTime - dtBuyCheckinDate.DateTime).TotalDays;
                ReservationBindingSource.EndEdit();
            }
        }

        private void dtSaleCheckinDate_Leave(object sender, EventArgs e)
        {
            if (dtSaleCheckinDate.DateTime != new DateTime(1, 1, 1) && dtSaleCheckOutDate.DateTime != new DateTime(1, 1, 1))
            {
                txtSaleDay.EditValue = (dtSaleCheckOutDate.DateTime - dtSaleCheckinDate.DateTime).TotalDays;
                ReservationBindingSource.EndEdit();
            }
        }

        /// <summary>
        /// Filters KontratAlis to the board and, if any rows exist, fills the buy-contract sources
        /// and the sale-contract source; when the board has no contracts at all, the sources keep
        /// their earlier data.
        /// </summary>
        private void RefreshContracts(int boardId, short buySale)
        {
            List<ContractRemarkId> oContract = KontratAlis.Where(r => r.BoardId == boardId).ToList();
            if (oContract.Any())
            {
                // The distinct seasons among the rows for buySale, in order of first appearance:
                // for example, rows with seasons 7, 7, 9 give [7, 9].
                List<int> seasonList = oContract.Where(r => r.BuySale == buySale).GroupBy(r => r.SeasonId).Select(r => r.Key).ToList();
                if (seasonList.Count > 1)
                {
                    // With two or more seasons, the first season feeds ContractBuySource and the
                    // second feeds ContractBuySource2; any further season is ignored.
                    ContractBuySource.DataSource = oContract.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[0]).ToList();
                    // Cannot be null, because seasonList[0] came from a row that matches the same
                    // filter.
                    ContractRemarkId firstContract = oContract.FirstOrDefault(r => r.BuySale == buySale && r.SeasonId == seasonList[0]);
                    if (!ilkAcilis)
                    {
                        oReservationDetail.ContractId = firstContract.RecId;
                        lookUpEdit9.EditValue = firstContract.RecId;
                    }
                    ContractBuySource2.DataSource = oContract.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[1]).ToList();
                    // Likewise always found here, so ContractId2 gets a real id rather than the
                    // default 0.
                    int secondContractId = oContract.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[1]).Select(r => r.RecId).FirstOrDefault();
                    if (!ilkAcilis)
                    {
                        oReservationDetail.ContractId2 = secondContractId;
                        gridLookUpEdit1.EditValue = secondContractId;
                    }
                }
                else
                {
                    ContractBuySource.DataSource = oContract.Where(r => r.BuySale == buySale).ToList();
                    if (!ilkAcilis)
                    {
                        // For a product card the default contract is taken from the BuySale 1
                        // rows, even though the list shows the buySale rows.
                        ContractRemarkId contract = oContract.FirstOrDefault(r => r.BuySale == (IsProductCard ? 1 : buySale));
                        if (contract != null)
                        {
                            oReservationDetail.ContractId = contract.RecId;
                            ReservationBindingSource.EndEdit();
                            lookUpEdit9.EditValue = contract.RecId;
                        }
                    }
                }
                // Sale contracts are always the BuySale 1 rows of the board, limited to the season
                // of the first board row; oContract[0] exists because of the Any check above.
                KontratSatis = KontratAlis.Where(rs => rs.BoardId == boardId && rs.BuySale == 1 && rs.SeasonId == oContract[0].SeasonId).ToList();
                ContractSaleSource.DataSource = KontratSatis;
                ReservationBindingSource.EndEdit();
                if (!ilkAcilis)
                {
                    if (KontratSatis.Any())
                    {
                        lookUpEdit10.EditValue = KontratSatis[0].RecId;
                    }
                    else
                    {
                        // With no sale contract, the sale contract id and the amount are reset to
                        // zero.
                        oReservationDetail.SaleContractId = 0;
                        oReservationDetail.Amount = 0d;
                    }
                }
            }
        }

        private void resDefaultEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((resDefaultEdit.EditValue ?? "").ToString()))
            {
                // The chosen default text is appended after a space, so each new choice adds to
                // the existing note; an empty note ends up with a leading space.
                textEdit1.EditValue = textEdit1.EditValue?.ToString() + " " + resDefaultEdit.EditValue.ToString();
            }
        }

        private void hoteldefaultEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((hoteldefaultEdit.EditValue ?? "").ToString()))
            {
                textEdit2.EditValue = textEdit2.EditValue?.ToString() + " " + hoteldefaultEdit.EditValue.ToString();
            }
        }

        private void transferdefaultEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((transferdefaultEdit.EditValue ?? "").ToString()))
            {
                textEdit4.EditValue = textEdit4.EditValue?.ToString() + " " + transferdefaultEdit.EditValue.ToString();
            }
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PCustomer customer = (PCustomer)gridView17.GetFocusedRow();
            if (customer == null)
                return;
            // An empty list is created on first use so rows added in the popup have a collection
            // to go into.
            if (customer.ExtraServices == null)
                customer.ExtraServices = new List<ReservationExtraService>();
            bindingSourceExtraService.DataSource = customer.ExtraServices;
            gridControlExt.RefreshDataSource();
            popupExtraService.Show();
        }

        private void gridView17_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null)
                return;
            GridHitInfo hitInfo = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // A right-click on a row focuses that row and opens the context menu, except when
            // islem is islemTipi.Izleme.
            if ((e.Button & MouseButtons.Right) != 0 && hitInfo.InRow && islem != islemTipi.Izleme)
            {
                view.FocusedRowHandle = hitInfo.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void gridViewExt_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ReservationExtraService service = (ReservationExtraService)gridViewExt.GetRow(e.RowHandle);
            if (service != null)
            {
                // Rows already marked Added keep that state, so a new row that is then edited is
                // still saved as new.
                if (service.State != State.Added)
                    service.State = State.Modified;
            }
        }

        private void gridViewExt_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            ReservationExtraService service = (ReservationExtraService)gridViewExt.GetRow(e.RowHandle);
            if (service != null)
            {
                service.State = State.Added;
                // A new service belongs to the customer focused in gridView17, read from
                // gridColumn152, and starts as an arrival service (ArrDep 0).
                service.CustomerId = Convert.ToInt32(gridView17.GetFocusedRowCellValue(gridColumn152));
                service.ArrDep = 0;
                service.Deleted = false;
            }
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            popupExtraService.Hide();
            // The popup is hidden first, then EndEdit commits any cell still being edited before
            // the strings are rebuilt.
            bindingSourceExtraService.EndEdit();
            PCustomer customer = (PCustomer)gridView17.GetFocusedRow();
            // Both strings are rebuilt from scratch: for example, non-deleted services with codes
            // A (ArrDep 0), B (ArrDep 1) and C (ArrDep 0) give "A,C" and "B".
            customer.ArrServices = "";
            customer.DepServices = "";
            foreach (ReservationExtraService service in customer.ExtraServices)
            {
                if (service.Deleted)
                    continue;
                if (service.ArrDep == 0)
                    customer.ArrServices = customer.ArrServices + ExtraServiceTypes.Where(p => p.RecId == service.ServiceTypeId).Select(s => s.Code).FirstOrDefault() + ",";
                if (service.ArrDep == 1)
                    customer.DepServices = customer.DepServices + ExtraServiceTypes.Where(p => p.RecId == service.ServiceTypeId).Select(s => s.Code).FirstOrDefault() + ",";
            }
            customer.ArrServices = customer.ArrServices.TrimEnd(',');
            customer.DepServices = customer.DepServices.TrimEnd(',');
        }

        private void srcBoard_Leave(object sender, EventArgs e)
        {
            // Contract type 1 is used only when AllowSaleContract is true; false or null gives 0.
            short buySale = BelteTixMain.SednaParamater.AllowSaleContract == true ? (short)1 : (short)0;
            if (!string.IsNullOrEmpty((srcBoard.EditValue ?? "").ToString()))
            {
                int boardId = (int)srcBoard.EditValue;
                // While ilkAcilis is set, the buy and sale boards keep their loaded values, and
                // only BoardId follows the edit.
                if (!ilkAcilis)
                {
                    srcBuyBoard.EditValue = boardId;
                    srcSaleBoard.EditValue = boardId;
                    oReservationDetail.BuyBoardId = boardId;
                    oReservationDetail.SaleBoardId = boardId;
                }
                oReservationDetail.BoardId = boardId;
                ReservationBindingSource.EndEdit();
                RefreshContracts(boardId, buySale);
                // Committed again because RefreshContracts may have changed contract ids on
                // oReservationDetail.
                ReservationBindingSource.EndEdit();
            }
        }

        private void lookUpEdit3_Leave(object sender, EventArgs e)
        {
            // Runs only when a hotel is set and the sale, buy-sale and stay dates all hold real
            // values.
            if (oReservationDetail.HotelId > 0 && dtSaleDate.DateTime != new DateTime(1, 1, 1) && dtBuySaleDate.DateTime != new DateTime(1, 1, 1) && dtStyBeg.DateTime != new DateTime(1, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                // A null quota becomes 0 and is stored before the contract lists are reloaded.
                byte quota = Convert.ToByte(lookUpEdit3.EditValue ?? 0);
                oReservationDetail.Quata = quota;
                ReservationBindingSource.EndEdit();
                Cursor = Cursors.WaitCursor;
                // Loads three lists in turn: type 0 for the stay dates, type 1 for the buy hotel
                // if one is chosen, and type 2 for the sale hotel if it and both sale dates are
                // set.
                GetContractList(dtStyBeg.DateTime, dtStyEnd.DateTime, (int)hotelSearchLookUpEdit.EditValue, dtBuySaleDate.DateTime, 0, quota, true);
                object hotel = srcBuyHotel.EditValue ?? "";
                if (!string.IsNullOrEmpty(hotel.ToString()))
                    GetContractList(dtBuyCheckinDate.DateTime, dtBuyCheckOutDate.DateTime, (int)hotel, dtBuySaleDate.DateTime, 1, quota, true);
                hotel = srcSaleHotel.EditValue ?? "";
                if (!string.IsNullOrEmpty(hotel.ToString()) && oReservationDetail.SaleCheckinDate.HasValue && oReservationDetail.SaleCheckOutDate.HasValue)
                    GetContractList(oReservationDetail.SaleCheckinDate.Value, oReservationDetail.SaleCheckOutDate.Value, (int)hotel, dtSaleDate.DateTime, 2, quota, true);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only on an explicit Dispose call, not when
            // running from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

#pragma warning restore 1591
