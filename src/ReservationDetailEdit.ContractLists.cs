/*
 * Reloads contract lists for a reservation detail form and reconciles the detail's chosen board,
 * contract, room type and accommodation with what was returned. GetContractList asks
 * BelteTixMain.rClient for the contracts of one side and binds the filtered rows to that side's
 * board source. It then keeps the current choice, resets it to the first contract's board, or
 * clears it when the list is empty, committing changes through ReservationBindingSource.EndEdit.
 * The form's ilkAcilis flag decides whether this reconciliation runs. FlightSourceRefresh
 * separately narrows the oInfo flight list to the arrivals and departures valid on the given
 * transfer dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using Renlator.Library;

namespace BelteTix
{
    /// <summary>
    /// Generates ReservationDetailEdit.
    /// </summary>
    public partial class ReservationDetailEdit : XtraForm
    {

        #region GetContractInfo




        /// <summary>
        /// bu metod ile kontratlar gelir
        /// typ 0 alm
        /// typ1  alt tedarikli
        /// typ 2 Sat ilikili
        /// </summary>
        /// <param name="params1"></param>
        /// <param name="params2"></param>
        private void GetContractList(DateTime params1, DateTime params2, int hotelöd, DateTime params3, byte transferType, byte Quata,bool param4=false)
        {
            // Loads contracts for one side and keeps or resets that side's selection. transferType 0 is the
            // main operator, 1 the buy operator and 2 the sale operator; any other value does
            // nothing. A begin date before 1900, or an end date outside 1900 to 2099, returns
            // early and leaves the earlier lists in the sources.
            if (params1 != DateTime.MinValue && params2 != DateTime.MinValue)
            {
                // Reached only when neither date is DateTime.MinValue; a MinValue in either skips
                // every side without touching the sources or the detail.
                if (params1 < new DateTime(1900, 01, 01))
                {
                    return;
                }
                if (params2 < new DateTime(1900, 01, 01) || params2 > new DateTime(2099, 01, 01))
                {
                    return;

                }
                // buySale picks which contracts the main and buy sides bind: 1 when
                // AllowSaleContract equals true, otherwise 0. When IsProductCard is set, 1 is used
                // regardless.
                var buySale = (short) (BelteTixMain.RenlatorParamater.AllowSaleContract == true ? 1 : 0);
                if (IsProductCard)
                {
                    buySale = 1;
                }
                if (transferType == 0)
                {
                    // The full result is kept in KontratAlis. arm keeps only rows whose BuySale
                    // equals buySale, ordered by RecId, so arm[0] (the default board below) is the
                    // contract with the lowest RecId.
                    KontratAlis = BelteTixMain.rClient.GetContractInfo(params1, params2, buySale, oRes.OperatorId.Value, hotelöd, params3, Quata);
                    var arm = KontratAlis.Where(r => r.BuySale == buySale).OrderBy(r => r.RecId).ToList();
                    ContractBoardSource.DataSource = arm;

                    // ContractSaleSource2 always receives the BuySale 1 rows of the same result,
                    // even when buySale is 0 and the board list holds only BuySale 0 rows.
                    ContractSaleSource2.DataSource = KontratAlis.Where(r => r.BuySale == 1).ToList();
                    if (arm.Any())
                    {
                        // When ilkAcilis is true the current choice is not checked; only
                        // RefreshContracts runs with the existing board, or with 0 when it is
                        // null.
                        if (!ilkAcilis)
                        {
                            // The selection is kept only if a contract matches its board, hotel
                            // and quota type. With param4 it must also be the same
                            // contract.
                            var query = arm.AsQueryable().Where(r => r.BoardId == oReservationDetail.BoardId && r.HotelId==oReservationDetail.HotelId  && r.QuotaType == Quata);
                            if (param4)
                            {
                                query = query.Where(r => r.RecId == oReservationDetail.ContractId);
                            }
                            if (!query.Any())
                            {
                                // Reset path: the room lists and the contract, room and
                                // accommodation ids are cleared. The main, sale and buy boards are
                                // then all set to the first contract's board, and RefreshContracts
                                // reloads for it. For example, if arm holds RecIds 5 and 9 with
                                // boards 3 and 4, all three boards become 3.
                                CntRoom.Clear();
                                Room.Clear();
                                oReservationDetail.BoardId = 0;
                                oReservationDetail.ContractId = 0;
                                oReservationDetail.AccommodationType = 0;
                                oReservationDetail.RoomTypeId = 0;
                                oReservationDetail.ContractId2 = 0;
                                oReservationDetail.SaleContractId2 = 0;

                                oReservationDetail.BoardId = arm[0].BoardId;
                                oReservationDetail.SaleBoardId = arm[0].BoardId;
                                oReservationDetail.BuyBoardId = arm[0].BoardId;
                                RefreshContracts(oReservationDetail.BoardId ?? 0, 0);
                                ReservationBindingSource.EndEdit();
                            }
                            else
                            {
                                // Keep path: the board is committed as 0 and then restored, so the
                                // EndEdit after this block commits the kept value again as a
                                // change from 0. A null board comes back as 0.
                                var pr = oReservationDetail.BoardId ?? 0;
                                oReservationDetail.BoardId = 0;
                                ReservationBindingSource.EndEdit();
                                oReservationDetail.BoardId = pr;
                                // ContractId2 survives only if a listed contract has the kept
                                // board and a RecId equal to ContractId2; otherwise both second
                                // contract ids are zeroed.
                                if (!arm.Any(r => r.BoardId == oReservationDetail.BoardId && r.RecId == oReservationDetail.ContractId2))
                                {
                                   oReservationDetail.ContractId2 = 0;
                                   oReservationDetail.SaleContractId2 =0;
                                }

                                // CntRoom is not reloaded here, so the room type is checked
                                // against the rooms already listed. If none has the same
                                // HotelRoomTypeId, the room type and accommodation are zeroed.
                                if (!CntRoom.Any(r => r.HotelRoomTypeId == oReservationDetail.RoomTypeId))
                                {
                                    oReservationDetail.AccommodationType = 0;
                                    oReservationDetail.RoomTypeId = 0;
                                }

                              
                            }
                            ReservationBindingSource.EndEdit();
                        }
                        else
                        {
                            RefreshContracts(oReservationDetail.BoardId ?? 0, 0);
                        }
                    }
                    else
                    {
                        // An empty list clears the room lists and every main-side board, room,
                        // accommodation and contract id, including both sale contract ids.
                        CntRoom.Clear();
                        Room.Clear();
                        oReservationDetail.BoardId = 0;
                        oReservationDetail.RoomTypeId = 0;
                        oReservationDetail.AccommodationType = 0;
                        oReservationDetail.ContractId = 0;
                        oReservationDetail.ContractId2 = 0;
                        oReservationDetail.SaleContractId = 0;
                        oReservationDetail.SaleContractId2 = 0;
                        ReservationBindingSource.EndEdit();
                    }

                }
                if (transferType == 1)
                {
                    // Buy side: the same flow, keyed on BuyOperatorId (0 when null) and the Buy
                    // fields. The rows are not sorted, so arm[0] is the first row in the order the
                    // client returned them.
                    OtherContract = BelteTixMain.rClient.GetContractInfo(params1, params2, buySale, oReservationDetail.BuyOperatorId ?? 0, hotelöd, params3, Quata);
                    var arm = OtherContract.Where(r => r.BuySale == buySale).ToList();
                    BuyBoardSource.DataSource = arm;
                    if (arm.Any())
                    {
                        // Unlike the main side, nothing runs here when ilkAcilis is true.
                        if (!ilkAcilis)
                        {
                            var query = arm.AsQueryable().Where(r => r.BoardId == oReservationDetail.BuyBoardId && r.HotelId == oReservationDetail.BuyHotelId && r.QuotaType == Quata);
                            if (param4)
                            {
                                query = query.Where(r => r.RecId == oReservationDetail.BuyInvContractId);
                            }
                            if (!query.Any())
                            {
                                // Reset only sets BuyBoardId from the first row; RefreshContracts
                                // is not called and the sale and main boards are untouched.
                                BuyCntRoom.Clear();
                                BuyRoom.Clear();
                                oReservationDetail.BuyBoardId = 0;
                                oReservationDetail.BuyRoomTypeId = 0;
                                oReservationDetail.BuyAccommodationType = 0;
                                oReservationDetail.BuyInvContractId = 0;
                                oReservationDetail.BuyInvContractId2 =0;

                                oReservationDetail.BuyBoardId=arm[0].BoardId;

                                ReservationBindingSource.EndEdit();
                            }
                            else
                            {
                                // Same commit-as-0-then-restore of BuyBoardId as on the main side.
                                // Only BuyInvContractId2 is zeroed when no listed contract with
                                // the kept board carries it.
                                var pr = oReservationDetail.BuyBoardId ?? 0;
                                oReservationDetail.BuyBoardId = 0;
                                ReservationBindingSource.EndEdit();
                                oReservationDetail.BuyBoardId = pr;
                                if (!arm.Any(r => r.BoardId == oReservationDetail.BuyBoardId && r.RecId == oReservationDetail.BuyInvContractId2))
                                {
                                    oReservationDetail.BuyInvContractId2= 0;
                                }

                               

                                // BuyCntRoom is used as it stands; clearing the buy room type is
                                // committed at once and again after the block.
                                if (!BuyCntRoom.Any(r => r.HotelRoomTypeId == oReservationDetail.BuyRoomTypeId))
                                {
                                    oReservationDetail.BuyAccommodationType = 0;
                                    oReservationDetail.BuyRoomTypeId = 0;
                                    ReservationBindingSource.EndEdit();
                                }
                               
                            }

                            ReservationBindingSource.EndEdit();
                        }
                    }
                    else
                    {
                        BuyCntRoom.Clear();
                        BuyRoom.Clear();
                        oReservationDetail.BuyBoardId = 0;
                        oReservationDetail.BuyRoomTypeId = 0;
                        oReservationDetail.BuyAccommodationType = 0;
                        oReservationDetail.BuyInvContractId = 0;
                        oReservationDetail.BuyInvContractId2 = 0;
                        ReservationBindingSource.EndEdit();
                    }
                }
                if (transferType == 2)
                {
                    // The sale side always requests buySale 1 and binds only BuySale 1 rows,
                    // whatever AllowSaleContract or IsProductCard hold. The operator is
                    // SaleOperatorId, or 0 when null.
                    OtherContract2 = BelteTixMain.rClient.GetContractInfo(params1, params2, (short)1, oReservationDetail.SaleOperatorId ?? 0, hotelöd, params3, Quata);
                    var kontrat = OtherContract2.Where(r => r.BuySale == 1).ToList();
                    SaleBoardSource.DataSource = kontrat;
                    if (kontrat.Any())
                    {
                        if (!ilkAcilis)
                        {
                            var query = kontrat.AsQueryable().Where(r => r.BoardId == oReservationDetail.SaleBoardId && r.HotelId == oReservationDetail.SaleHotelId && r.QuotaType == Quata);
                            if (param4)
                            {
                                query = query.Where(r => r.RecId == oReservationDetail.SaleInvContractId);
                            }
                            if (!query.Any())
                            {
                                SaleCntRoom.Clear();
                                SaleRoom.Clear();
                                oReservationDetail.SaleBoardId = 0;
                                oReservationDetail.SaleRoomTypeId = 0;
                                oReservationDetail.SaleAccommodationType = 0;
                                oReservationDetail.SaleInvContractId = 0;
                                oReservationDetail.SaleInvContractId2 = 0;

                                // The default sale board is taken from the first row as returned,
                                // unsorted, and no contract refresh follows.
                                oReservationDetail.SaleBoardId=kontrat[0].BoardId;

                                ReservationBindingSource.EndEdit();
                            }
                            else
                            {
                                var pr = oReservationDetail.SaleBoardId ?? 0;
                                oReservationDetail.SaleBoardId = 0;
                                ReservationBindingSource.EndEdit();
                                oReservationDetail.SaleBoardId = pr;
                                // SaleInvContractId2 is kept only if a listed sale contract has
                                // both the kept board and that RecId.
                                if (!kontrat.Any(r => r.BoardId == oReservationDetail.SaleBoardId && r.RecId == oReservationDetail.SaleInvContractId2))
                                {
                                    oReservationDetail.SaleInvContractId2 = 0;
                                }

                                

                                if (!SaleCntRoom.Any(r => r.HotelRoomTypeId == oReservationDetail.SaleRoomTypeId))
                                {
                                    oReservationDetail.SaleAccommodationType = 0;
                                    oReservationDetail.SaleRoomTypeId = 0;
                                    ReservationBindingSource.EndEdit();
                                }
                            }
                            ReservationBindingSource.EndEdit();
                        }
                    }
                    else
                    {
                        // An empty sale list clears the sale room lists and every sale board,
                        // room, accommodation and contract id.
                        SaleCntRoom.Clear();
                        SaleRoom.Clear();
                        oReservationDetail.SaleBoardId = 0;
                        oReservationDetail.SaleRoomTypeId = 0;
                        oReservationDetail.SaleAccommodationType = 0;
                        oReservationDetail.SaleInvContractId = 0;
                        oReservationDetail.SaleInvContractId2 = 0;
                        ReservationBindingSource.EndEdit();

                    }
                }

              

            }
        }
        /// <summary>
        /// Fills the arrival source with oInfo rows of RoundTrip 0 and the departure source with
        /// rows of RoundTrip 1 whose BeginDate to EndDate range contains the transfer date, both
        /// bounds inclusive.
        /// </summary>
        private void FlightSourceRefresh(DateTime arrivaltransferDate, DateTime departureTransferDate)
        {
            // A date equal to the 1900 sentinel marks that direction as unset. Its source keeps
            // its previous list instead of being emptied, and the other direction is still
            // refreshed.
            if (arrivaltransferDate != new DateTime(1900, 1, 1))
                FlightArrSource.DataSource = oInfo.Where(r => r.RoundTrip == 0 && arrivaltransferDate >= r.BeginDate && arrivaltransferDate <= r.EndDate).ToList(); ;
            if (departureTransferDate != new DateTime(1900, 1, 1))
                FlightDepSource.DataSource = oInfo.Where(r => r.RoundTrip == 1 && departureTransferDate >= r.BeginDate && departureTransferDate <= r.EndDate).ToList();
        }
        #endregion
    }
}
