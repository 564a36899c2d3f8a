/*
 * Handles contract and board choice on the reservation edit form. Picking a buy contract loads its
 * room rows, rebuilds the room lists, narrows the adult types and fills the sale contract lists.
 * Leaving the board field stores the board on the reservation, then calls RefreshContracts to
 * refill the buy and sale contract sources for that board. The methods share the form fields
 * KontratAlis, KontratSatis, CntRoom, Room and oReservationDetail, and call
 * ReservationBindingSource.EndEdit after changes so bound values are committed. When ilkAcilis is
 * set, several reservation fields are left as they are.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : DevExpress.XtraEditors.XtraForm
    {
        private void lookUpEdit9_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue becomes an empty string, so clearing the lookup does nothing; any
            // other value is unboxed to int and must be a boxed int.
            if (!string.IsNullOrEmpty((lookUpEdit9.EditValue ?? "").ToString()))
            {
                int contractID = (int) lookUpEdit9.EditValue;
                // A zero id returns before any room data is loaded or the reservation is changed.
                if (contractID == 0)
                    return;
                CntRoom = BelteTixMain.rClient.GetContractRoomInfo(contractID);
                // Room is emptied before refilling so rows of the previously chosen contract do
                // not remain.
                Room.Clear();

                oReservationDetail.ContractId = contractID;
                ReservationBindingSource.EndEdit();


                // Grouping by remark and room type collapses the per-adult-count rows into one
                // entry per pair, e.g. three rows of one room type with one remark give one entry.
                var KontaltOda = CntRoom
                    .GroupBy(rs => new { Remark = rs.RoomRemark, RecId = rs.HotelRoomTypeId })
                   .Select(grup => new
                    {
                        RecId = grup.Key.RecId,
                        Remark = grup.Key.Remark
                    });

                foreach (var item in KontaltOda)
                {
                    Room.Add(new ContractRemarkId()
                    {
                        RecId = item.RecId,
                        Remark = item.Remark
                    });
                }
                HotelRoomTypeSource.DataSource = Room;

                // Both room sources are bound to the same Room list instance.
                BuyRoomSource.DataSource = Room;

                int roomTypeID = oReservationDetail.RoomTypeId ?? 0;



                if (roomTypeID > 0)
                {
                    // Collects the Adult counts of rows for the current room type whose ChildInfo
                    // is empty.
                    List<short> idler = CntRoom.Where(r => r.HotelRoomTypeId == oReservationDetail.RoomTypeId & r.ChildInfo == "").Select(r => r.Adult).ToList();
                    if (idler.Count > 0)
                    {
                        adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        BuyAdoultSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        xy = true;
                    }
                    else
                    {
                        // When the contract has no such rows for that room type, the room type is
                        // reset to 0.
                        oReservationDetail.RoomTypeId = 0;
                        ReservationBindingSource.EndEdit();
                    }
                }
                // Sale contracts are limited to entries tied to the chosen buy contract, while
                // ContractSaleSource2 gets every sale entry.
                KontratSatis =
                  KontratAlis.Where(rs => rs.BuyContractId == contractID && rs.BuySale == 1).ToList();
                ReservationBindingSource.EndEdit();
                ContractSaleSource.DataSource = KontratSatis;
                ContractSaleSource2.DataSource =
                    KontratAlis.Where(rs => rs.BuySale == 1).ToList();
                // A single match is selected automatically; with zero or several matches
                // SaleContractId is left unchanged.
                if (KontratSatis.Count == 1)
                {
                    oReservationDetail.SaleContractId = KontratSatis[0].RecId;
                }

                if (!ilkAcilis)
                {
                    oReservationDetail.BuyInvContractId = contractID;
                }
            }
        }

        private void RefreshContracts(int boardId, short buySale)
        {
            List<ContractRemarkId>
                oContract = KontratAlis.Where(r => r.BoardId == boardId).ToList();

            if (oContract.Any())
            {
                // Distinct SeasonId values among entries with the given buySale, in order of first
                // appearance.
                List<int> seasonList =
                    oContract.Where(r => r.BuySale == buySale)
                    .GroupBy(r => r.SeasonId)
                    .Select(r => r.Key).ToList();



                int buyIkiContractId = 0;

                // With two or more seasons, the first season fills the primary contract and the
                // second fills ContractId2; any further seasons are not used.
                if (seasonList.Count > 1)
                {
                    ContractBuySource.DataSource =
                        oContract.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[0]).ToList();

                    ContractRemarkId ilk =
                        oContract.FirstOrDefault(r => r.BuySale == buySale && r.SeasonId == seasonList[0]);
                    oReservationDetail.ContractId = ilk.RecId;

                    List<ContractRemarkId> ikinciSezonAlis =
                        oContract.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[1]).ToList();

                    ContractBuySource2.DataSource = ikinciSezonAlis;
                    buyIkiContractId =
                         oContract.Where(r => r.BuySale == buySale && r.SeasonId == seasonList[1])
                            .Select(r => r.RecId)
                            .FirstOrDefault();
                    oReservationDetail.ContractId2 = buyIkiContractId;
                }
                else
                {

                    ContractBuySource.DataSource =
                        oContract.Where(r => r.BuySale == buySale).ToList();

                    if (!ilkAcilis)
                    {
                        // When IsProductCard is set, an entry with BuySale 1 is chosen whatever
                        // buySale was passed.
                        ContractRemarkId ilk =
                             oContract.FirstOrDefault(r => r.BuySale == (IsProductCard ? 1 : buySale));

                        if (ilk != null)
                        {
                            oReservationDetail.ContractId = ilk.RecId;
                            ReservationBindingSource.EndEdit();
                        }
                    }
                }

                // Uses the season of the first board entry of any buySale, which can differ from
                // seasonList[0].
                KontratSatis =
                      KontratAlis.Where(rs => rs.BoardId == boardId && rs.BuySale == 1 & rs.SeasonId == oContract[0].SeasonId).ToList();
                ContractSaleSource.DataSource = KontratSatis;
                ReservationBindingSource.EndEdit();
                if (!ilkAcilis)
                {
                    // Any earlier sale contract and amount are cleared because the contract list
                    // has changed.
                    oReservationDetail.SaleContractId = 0;
                    oReservationDetail.Amount = 0;
                }

            }
        }

        private void srcBoard_Leave(object sender, EventArgs e)
        {
            // BuySale is 1 when AllowSaleContract is true, otherwise 0.
            short BuySale = (short)(BelteTixMain.RenlatorParamater.AllowSaleContract == true ? 1 : 0);
            if (!string.IsNullOrEmpty((srcBoard.EditValue ?? "").ToString()))
            {
                var boardId = (int)srcBoard.EditValue;
                if (!ilkAcilis)
                {
                    oReservationDetail.BuyBoardId = boardId;
                    oReservationDetail.SaleBoardId = boardId;
                }

                oReservationDetail.BoardId = boardId;
                ReservationBindingSource.EndEdit();
                // EndEdit runs on both sides so the board is committed before the refresh and the
                // refreshed contract ids after it.
                RefreshContracts(boardId, BuySale);
                ReservationBindingSource.EndEdit();
            }
        }

        /// <summary>
        /// Disposes the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
