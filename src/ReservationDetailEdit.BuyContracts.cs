/*
 * Event handlers for the reservation detail form that keep the editors, the bound
 * oReservationDetail record and several contract lists in step. Most handlers copy an editor value
 * into oReservationDetail, commit it with ReservationBindingSource.EndEdit, then narrow a contract
 * or room list in memory to refill a lookup's data source, choosing the only candidate when there
 * is exactly one. The buy-board handler picks contracts and then calls the buy-contract handler
 * directly, which reloads room types, adult options and matching sale contracts. Day-count and
 * check-out handlers update each other, and GetContractList reloads contracts once hotel and dates
 * are all set. Transfer editors push their values onto checked customer rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using BelteTix.Data;

namespace BelteTix
{
    public partial class ReservationDetailEdit : DevExpress.XtraEditors.XtraForm
    {
        private void gridLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Runs only when a buy contract is chosen. KontratSatis2 collects the KontratAlis rows
            // that point to that contract with BuySale 1. The second sale contract is filled in
            // only when exactly one such row exists; otherwise the user must pick.
            if (!string.IsNullOrEmpty((gridLookUpEdit1.EditValue ?? "").ToString()))
            {
                int contractId = (int)gridLookUpEdit1.EditValue;
                KontratSatis2 = KontratAlis.Where(rs => rs.BuyContractId == contractId && rs.BuySale == 1).ToList();
                ContractSaleSource2.DataSource = KontratSatis2;
                if (KontratSatis2.Count == 1)
                {
                    oReservationDetail.SaleContractId2 = KontratSatis2[0].RecId;
                    lookUpEdit12.EditValue = KontratSatis2[0].RecId;
                    ReservationBindingSource.EndEdit();
                }
            }
        }
        private void dateEdit3_EditValueChanged(object sender, EventArgs e)
        {

        }
        private void srcBoard_EditValueChanged(object sender, EventArgs e)
        {
        }
        private void lookUpEdit13_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue becomes 0, so clearing the editor changes nothing. A positive id
            // goes to every checked customer row with SrcTransfer 1. ToList is needed because
            // ForEach is a List method. RefreshDataSource makes the grid show the changed values.
            if ((int)(lookUpEdit13.EditValue ?? 0) > 0)
            {
                int srctransgerid = (int)(lookUpEdit13.EditValue ?? 0);
                Custom.Where(r => r.check == true && r.SrcTransfer == 1).ToList().ForEach(r => r.SrcTransferType = srctransgerid);
                grdCustomer.RefreshDataSource();
            }
        }
        private void lookUpEdit14_EditValueChanged(object sender, EventArgs e)
        {
            if ((int)(lookUpEdit14.EditValue ?? 0) > 0)
            {
                // Mirrors the source-transfer handler, but for rows with TrgTransfer 1.
                int trgtransgerid = (int)(lookUpEdit14.EditValue ?? 0);
                Custom.Where(r => r.check == true && r.TrgTransfer == 1).ToList().ForEach(r => r.TrgTransferType = trgtransgerid);
                grdCustomer.RefreshDataSource();
            }
        }
        private void dateEdit5_EditValueChanged(object sender, EventArgs e)
        {
            // The DateTime for year 1 is DateTime.MinValue and is treated here as no date. The
            // source date goes to FlightSourceRefresh as the first argument, with a fixed
            // 1900-01-01 as the second.
            if (dateEdit5.DateTime != new DateTime(1, 1, 1))
            {
                Custom.Where(r => r.check == true && r.SrcTransfer == 1).ToList().ForEach(r => r.SrcTransferDate = dateEdit5.DateTime);
                grdCustomer.RefreshDataSource();
                FlightSourceRefresh(dateEdit5.DateTime, new DateTime(1900, 1, 1));
            }
        }
        private void dateEdit6_EditValueChanged(object sender, EventArgs e)
        {
            // Same as dateEdit5, but the fixed 1900-01-01 goes first and the target date second.
            if (dateEdit6.DateTime != new DateTime(1, 1, 1))
            {
                Custom.Where(r => r.check == true && r.TrgTransfer == 1).ToList().ForEach(r => r.TrgTransferDate = dateEdit6.DateTime);
                grdCustomer.RefreshDataSource();
                FlightSourceRefresh(new DateTime(1900, 1, 1), dateEdit6.DateTime);
            }
        }
        private void searchLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Needs a buy hotel, a sale date and a buy sale date. Contracts are reloaded only if
            // the record already has both buy check-in and check-out dates. Direction 1 is passed,
            // and a null Quata counts as 1.
            if (!string.IsNullOrEmpty((srcBuyHotel.EditValue ?? "").ToString()) && dtSaleDate.DateTime != new DateTime(1, 1, 1) && dtBuySaleDate.DateTime != new DateTime(1, 1, 1))
            {
                var hotelId = srcBuyHotel.EditValue ?? 0;
                oReservationDetail.BuyHotelId = (int)srcBuyHotel.EditValue;
                ReservationBindingSource.EndEdit();
                if (oReservationDetail.BuyCheckinDate.HasValue && oReservationDetail.BuyCheckOutDate.HasValue) GetContractList(oReservationDetail.BuyCheckinDate.Value, oReservationDetail.BuyCheckOutDate.Value, (int)hotelId, dtBuySaleDate.DateTime, 1, oReservationDetail.Quata ?? 1, false);
            }
        }
        private void searchLookUpEdit4_EditValueChanged(object sender, EventArgs e)
        {
            // buySale starts at 0. It becomes 1 when AllowSaleContract is on or the form is a
            // product card, so only contract rows with that BuySale value are offered.
            short buySale = 0;
            if(BelteTixMain.RenlatorParamater.AllowSaleContract == true)
            {
                buySale =1;
            }
            if (IsProductCard)
            {
                buySale = 1;
            }
            if (!string.IsNullOrEmpty((srcBuyBoard.EditValue??"").ToString()))
            {
                int boardId = (int)srcBuyBoard.EditValue;
                oReservationDetail.BuyBoardId = boardId;
                ReservationBindingSource.EndEdit();
                // OtherContract is filtered to the chosen board. seasonList holds the distinct
                // SeasonIds in first-seen order, for example rows in seasons 3, 3, 5 give [3, 5].
                var oList = OtherContract.Where(r => r.BoardId == boardId).ToList();
                if (oList.Any())
                {
                    var seasonList = oList.Where(r => r.BuySale == buySale).GroupBy(r => r.SeasonId).Select(r => r.Key).ToList();
                    var selectedContractRecId_1 = 0;
                    var selectedContractRecId_2 = 0;
                    var selectedContractRecId_3 = 0;
                    // With two or more seasons, the first season's contracts fill gridLookUpEdit4
                    // and the second season's fill gridLookUpEdit5. Any further seasons are not
                    // offered. FirstOrDefault gives 0 when a season has no row.
                    if (seasonList.Count > 1)
                    {
                        BuyContractSource.DataSource = oList.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[0]).ToList();
                        selectedContractRecId_2 = oList.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[0]).Select(r => r.RecId).FirstOrDefault();
                        // While ilkAcilis is set, only the data sources are refreshed and the
                        // saved contract ids are kept.
                        if (!ilkAcilis)
                        {
                            oReservationDetail.BuyInvContractId = selectedContractRecId_2;
                            gridLookUpEdit4.EditValue = selectedContractRecId_2;
                        }
                        BuyContractSource2.DataSource = oList.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[1]).ToList();
                        selectedContractRecId_3 = oList.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[1]).Select(r => r.RecId).FirstOrDefault();
                        if (!ilkAcilis)
                        {
                            oReservationDetail.BuyInvContractId2 = selectedContractRecId_3;
                            gridLookUpEdit5.EditValue = selectedContractRecId_3;
                        }
                    }
                    else
                    {
                        BuyContractSource.DataSource = oList.Where(r => r.BuySale == buySale).ToList();
                        if (!ilkAcilis)//ilk açýlýþlarda ise sipariþ verilen kontrat atama iþlemi 2 kere yapýlýp kayýtlarý değişiyordu diye kapattım.
                        {
                            selectedContractRecId_1 = oList.Where(r => r.BuySale == buySale).Select(r => r.RecId).FirstOrDefault();
                            oReservationDetail.BuyInvContractId = selectedContractRecId_1;
                            gridLookUpEdit4.EditValue = selectedContractRecId_1;
                        }
                    }
                    // Called directly so the room list loads even when gridLookUpEdit4's value did
                    // not change, for example when ilkAcilis skipped the assignment.
                    gridLookUpEdit4_EditValueChanged(gridLookUpEdit4, null);
                }
                ReservationBindingSource.EndEdit();
            }
        }
        private void gridLookUpEdit4_EditValueChanged(object sender, EventArgs e)
        {
            // An id of 0 means no contract was chosen, as happens when FirstOrDefault found
            // nothing, so room data is not fetched.
            if (!string.IsNullOrEmpty((gridLookUpEdit4.EditValue ?? "").ToString()))
            {
                int buyContractId = (int)gridLookUpEdit4.EditValue;
                if (buyContractId == 0)
                    return;
                // BuyCntRoom is replaced with the contract's rooms from the client, and BuyRoom is
                // emptied before it is rebuilt.
                BuyCntRoom = BelteTixMain.rClient.GetContractRoomInfo(buyContractId);
                BuyRoom.Clear();
                oReservationDetail.BuyInvContractId = buyContractId;
                ReservationBindingSource.EndEdit();
                // Grouping on RoomRemark and HotelRoomTypeId leaves one entry for each distinct
                // pair. Each pair becomes a ContractRemarkId whose RecId is the hotel room type
                // id.
                var list = (from rs in BuyCntRoom
                            group new { rs.RoomRemark } by new { rs.RoomRemark, rs.HotelRoomTypeId }
                            into grup
                            select new
                            {
                                grup.Key.RoomRemark,
                                grup.Key.HotelRoomTypeId,
                            }).ToList();
                foreach (var each in list)
                {
                    BuyRoom.Add(new ContractRemarkId { RecId = each.HotelRoomTypeId, Remark = each.RoomRemark });
                }
                BuyRoomSource.DataSource = BuyRoom;
                // When the record already has a buy room type, the adult choices are rebuilt the
                // same way as in the room lookup handler, but without its RoomId > 0 check.
                if (oReservationDetail.BuyRoomTypeId != null && oReservationDetail.BuyRoomTypeId > 0)
                {
                    // Only rows with an empty ChildInfo count. Their Adult values, for example [1,
                    // 2, 2, 3], limit which adult types are offered.
                    var idler = BuyCntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == oReservationDetail.BuyRoomTypeId).Select(r => r.Adult).ToList();
                    int RoomId = BuyCntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == oReservationDetail.BuyRoomTypeId).Select(r => r.RoomTypeId).FirstOrDefault();
                    if (idler.Count > 0)
                    {
                        var oRec = BelteTixMain.RoomTypeList.Where(r => r.RecId == RoomId).FirstOrDefault();
                        // The standard AdultTypeList is used only when the room type is found and
                        // its StdFam is 0. A missing room type or any other StdFam uses
                        // FamAdultTypeList.
                        if (oRec != null && oRec.StdFam == 0)
                        {
                            BuyAdoultSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        }
                        else
                        {
                            BuyAdoultSource.DataSource = BelteTixMain.FamAdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        }
                        xy = true;
                    }
                }
                // Sale contracts are looked up in OtherContract2 for this buy contract with
                // BuySale 1. As with the second contract, one match is selected automatically.
                KontratSatis = OtherContract2.Where(rs => rs.BuyContractId == buyContractId && rs.BuySale == 1).ToList();
                if (KontratSatis.Count == 1)
                {
                    oReservationDetail.SaleInvContractId = KontratSatis[0].RecId;
                    gridLookUpEdit7.EditValue = KontratSatis[0].RecId;
                }

                ReservationBindingSource.EndEdit();
            }
        }
        private void gridLookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {
            // Runs when a buy room is chosen. It stores the room type on the record and rebuilds
            // the adult choices from BuyCntRoom, which the buy-contract handler must already have
            // loaded.
            if (!string.IsNullOrEmpty((lkpBuyRoom.EditValue ?? "").ToString()))
            {
                var buyRoomId = lkpBuyRoom.EditValue;
                var idler = BuyCntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == (int?)buyRoomId).Select(r => r.Adult).ToList();
                oReservationDetail.BuyRoomTypeId = (int?)buyRoomId;
                ReservationBindingSource.EndEdit();
                int RoomId = BuyCntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == (int?)buyRoomId).Select(r => r.RoomTypeId).FirstOrDefault();
                if (idler.Count > 0)
                {
                    // If no RoomTypeId is found, the adult source keeps its previous list, but xy
                    // is still set to true.
                    if (RoomId > 0)
                    {
                        var oRec = BelteTixMain.RoomTypeList.Where(r => r.RecId == RoomId).FirstOrDefault();
                        if (oRec != null && oRec.StdFam == 0)
                        {
                            BuyAdoultSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        }
                        else
                        {
                            BuyAdoultSource.DataSource = BelteTixMain.FamAdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        }
                    }
                    xy = true;
                }
            }
        }

        private void lookUpEdit15_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void dtBuyCheckinDate_EditValueChanged(object sender, EventArgs e)
        {
        }
        private void txtBuyDay_EditValueChanged(object sender, EventArgs e)
        {
            // When tarih is false, the check-out date becomes check-in plus the day count. A value
            // of 7 moves check-out seven days after check-in. A fractional value such as 3.5 also
            // adds half a day.
            if (dtBuyCheckinDate.DateTime != new DateTime(1, 1, 1) && !tarih && !string.IsNullOrEmpty((txtBuyDay.EditValue ?? "").ToString()))
            {
                double dayCount = Convert.ToDouble(txtBuyDay.EditValue.ToString());
                dtBuyCheckOutDate.EditValue = dtBuyCheckinDate.DateTime.AddDays(dayCount);
                ReservationBindingSource.EndEdit();
            }
            // The contract list is reloaded only when the hotel id and all four dates are set. The
            // hotel id is read from srcBuyHotel rather than from the record.
            if (oReservationDetail.BuyHotelId > 0 && dtSaleDate.DateTime != new DateTime(1, 1, 1) && dtBuySaleDate.DateTime != new DateTime(1, 1, 1) && dtBuyCheckinDate.DateTime != new DateTime(1, 1, 1) && dtBuyCheckOutDate.DateTime != new DateTime(1, 1, 1))
            {
                this.Cursor = Cursors.WaitCursor;
                object hotelId = srcBuyHotel.EditValue ?? "";
                if (!string.IsNullOrEmpty(hotelId.ToString())) GetContractList(dtBuyCheckinDate.DateTime, dtBuyCheckOutDate.DateTime, (int)hotelId, dtBuySaleDate.DateTime, 1, (oReservationDetail.Quata ?? 1), false);
                this.Cursor = Cursors.Default;
            }
        }

        private void dtBuyCheckOutDate_EditValueChanged(object sender, EventArgs e)
        {
          
            // Both dates must be set. The day count is their difference, for example five days
            // apart gives 5. Setting txtBuyDay hands control to its handler, which recomputes
            // check-out from that count only when tarih is false.
            if (dtBuyCheckinDate.DateTime != new DateTime(1, 1, 1) && dtBuyCheckOutDate.DateTime != new DateTime(1, 1, 1))
            {
            if (dtBuyCheckOutDate.DateTime != new DateTime(1, 1, 1))
                {
                    oReservationDetail.BuyCheckOutDate = dtBuyCheckOutDate.DateTime;
                    txtBuyDay.EditValue = (dtBuyCheckOutDate.DateTime - dtBuyCheckinDate.DateTime).TotalDays;
                    ReservationBindingSource.EndEdit();
            }

            }
        }

        private void dtSaleCheckOutDate_EditValueChanged(object sender, EventArgs e)
        {
            // The sale-side copy of the buy check-out logic: it writes SaleCheckOutDate and the
            // day difference to txtSaleDay.
            if (dtSaleCheckinDate.DateTime != new DateTime(1, 1, 1) && dtSaleCheckOutDate.DateTime != new DateTime(1, 1, 1))
            {
                if (dtSaleCheckOutDate.DateTime != new DateTime(1, 1, 1))
                { 
                oReservationDetail.SaleCheckOutDate = dtSaleCheckOutDate.DateTime;
                txtSaleDay.EditValue = (dtSaleCheckOutDate.DateTime - dtSaleCheckinDate.DateTime).TotalDays;
                ReservationBindingSource.EndEdit();
                }
            }
        }

        private void txtSaleDay_EditValueChanged(object sender, EventArgs e)
        {
            // Mirrors the buy day-count handler. Here GetContractList gets the record's sale
            // dates, not the editors' dates, and passes direction 2 with dtSaleDate.
            if (dtSaleCheckinDate.DateTime != new DateTime(1, 1, 1) && !tarih && !string.IsNullOrEmpty((txtSaleDay.EditValue ?? "").ToString()))
            {
                double dayCount = Convert.ToDouble(txtSaleDay.EditValue.ToString());
                dtSaleCheckOutDate.EditValue = dtSaleCheckinDate.DateTime.AddDays(dayCount);
                ReservationBindingSource.EndEdit();
            }
            if (oReservationDetail.SaleHotelId > 0 && dtSaleDate.DateTime != new DateTime(1, 1, 1) && dtBuySaleDate.DateTime != new DateTime(1, 1, 1) && dtSaleCheckinDate.DateTime != new DateTime(1, 1, 1) && dtSaleCheckOutDate.DateTime != new DateTime(1, 1, 1))
            {
                this.Cursor = Cursors.WaitCursor;
                object hotelId = srcSaleHotel.EditValue ?? "";
                if (!string.IsNullOrEmpty(hotelId.ToString())) GetContractList(oReservationDetail.SaleCheckinDate.Value, oReservationDetail.SaleCheckOutDate.Value, (int)hotelId, dtSaleDate.DateTime, 2, (oReservationDetail.Quata ?? 1),false);
                this.Cursor = Cursors.Default;
            }
        }
    }
}
