/*
 * Loads hotel contracts for the reservation detail from BelteTixMain.rClient and keeps its board,
 * room type, accommodation and contract fields consistent with what came back. It also filters
 * flight rows by transfer date. GetContractList handles one of three contract sets, chosen by typ:
 * the reservation operator, the buy operator or the sale operator. Each set fills its own binding
 * source. When ilkAcilis is false, it then either falls back to the first contract's board or
 * keeps the current board and clears only the stale ids. Field changes reach the bound controls
 * through ReservationBindingSource.EndEdit. FlightSourceRefresh filters oInfo into the arrival and
 * departure flight sources.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.WebApiClient;
using Sedna.Library;
using System;
using System.Data;
using System.Linq;
using System.Security.Policy;
using System.ServiceModel;
using System.Windows.Forms;
using BelteTix.Properties;

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// typ 0, 1 and 2 select the reservation, buy and sale contract sets; any other value does
        /// nothing. useContractId additionally requires the stored contract id to match, so a board
        /// that exists under a different contract counts as no match.
        /// </summary>
        void GetContractList(DateTime beginDate, DateTime endDate, int hotelID, DateTime saleDate, byte typ, byte quataType, bool useContractId=false)
        {
            // A default DateTime for either date means the range is not set yet, and the whole
            // method is skipped.
            if (beginDate!= new DateTime(1,1,1) && endDate != new DateTime(1, 1, 1))
            {
                // Dates outside the accepted window return silently, leaving every source and
                // field as it was.
                if (beginDate < new DateTime(1900, 1, 1))
                    return;
                if (endDate < new DateTime(1900, 1, 1) || endDate > new DateTime(2099, 1, 1))
                    return;
                
                // buySale is 1 when sale contracts are allowed or for a product card, otherwise 0.
                // For example, with AllowSaleContract false and IsProductCard false, only rows
                // with BuySale 0 are shown for typ 0 and typ 1.
                short buySale=(short)(BelteTixMain.SednaParamater.AllowSaleContract==true?1:0);
                if (IsProductCard) buySale = 1;
                if (typ == 0)
                {
                    // The full result is kept in KontratAlis so other members can use rows of both
                    // buy and sale kinds.
                    KontratAlis = BelteTixMain.rClient.GetContractInfo(beginDate, endDate, buySale, oRes.OperatorId.Value, hotelID, saleDate,quataType);
                    // Sorting by RecId makes KontratAlis2[0], used as the fallback below, the
                    // lowest-RecId contract.
                    var KontratAlis2 = KontratAlis.Where(r => r.BuySale == buySale).OrderBy(r => r.RecId).ToList();
                    ContractBoardSource.DataSource = KontratAlis2;
                    // The sale source always gets the BuySale 1 rows, whatever buySale is.
                    ContractSaleSource2.DataSource = KontratAlis.Where(r => r.BuySale == 1).ToList();
                    if (KontratAlis2.Any())
                    {
                        if (!ilkAcilis)
                        {
                            var KontraAlis3 = KontratAlis2.AsQueryable();
                            // The current selection counts as still valid only if a contract
                            // matches its board, its hotel and the requested quota type at once.
                            KontraAlis3 = KontraAlis3.Where(r => r.BoardId == oReservationDetail.BoardId && r.HotelId == oReservationDetail.HotelId && r.QuotaType == quataType);
                            if (useContractId)
                            {
                                KontraAlis3 = KontraAlis3.Where(r => r.RecId== oReservationDetail.ContractId);
                            }

                            // No match: room lists and ids are cleared, then all three board
                            // fields take the first contract's board. RefreshContracts then runs
                            // with that board and a zero second argument.
                            if (!KontraAlis3.Any())
                            {
                                CntRoom.Clear();
                                Room.Clear();
                                oReservationDetail.BoardId = 0;
                                oReservationDetail.ContractId = 0;
                                oReservationDetail.AccommodationType = 0;
                                oReservationDetail.RoomTypeId = 0;
                                oReservationDetail.ContractId2 = 0;
                                oReservationDetail.SaleContractId2 = 0;

                                oReservationDetail.BoardId = KontratAlis2[0].BoardId;
                                oReservationDetail.SaleBoardId = KontratAlis2[0].BoardId;
                                oReservationDetail.BuyBoardId = KontratAlis2[0].BoardId;
                                RefreshContracts(oReservationDetail.BoardId ?? 0, 0);

                                ReservationBindingSource.EndEdit();
                            }
                            else
                            {
                                // The board is committed as 0 and then restored in memory. The
                                // restored value is committed by the EndEdit after this if/else.
                                int pr = oReservationDetail != null ? oReservationDetail.BoardId ?? 0 : 0;
                                oReservationDetail.BoardId = 0;
                                ReservationBindingSource.EndEdit();

                                oReservationDetail.BoardId = pr;

                                // ContractId2 survives only when a contract has both the current
                                // board and that RecId; otherwise it is cleared together with
                                // SaleContractId2.
                                if (!KontratAlis2.Any(r => r.BoardId == oReservationDetail.BoardId && r.RecId == oReservationDetail.ContractId2))
                                {
                                    oReservationDetail.ContractId2 = 0;
                                    oReservationDetail.SaleContractId2 = 0;
                                }
                                // A room type missing from CntRoom is cleared along with its
                                // accommodation type, so no room stays selected that the loaded
                                // contracts do not offer.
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
                            // When ilkAcilis is true the detail fields are left untouched; only
                            // RefreshContracts runs, with the current board.
                            RefreshContracts(oReservationDetail.BoardId ?? 0, 0);
                        }
                    }
                    else
                    {
                        // An empty result clears every reservation-side room, board and contract
                        // id, including SaleContractId, which the no-match branch above leaves as
                        // is.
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
                // The buy set is fetched for BuyOperatorId, with 0 sent when it is null. Unlike
                // typ 0, the list is not sorted, so the fallback is the first row in returned
                // order.
                if (typ == 1)
                {
                    OtherContract = BelteTixMain.rClient.GetContractInfo(beginDate, endDate, buySale, oReservationDetail.BuyOperatorId ?? 0, hotelID,saleDate, quataType);
                    var KontratList2 = OtherContract.Where(r => r.BuySale == buySale).ToList();
                    BuyBoardSource.DataSource = KontratList2;
                    if (KontratList2.Any())
                    {
                        // When ilkAcilis is true this branch only fills BuyBoardSource; no refresh
                        // call runs here.
                        if (!ilkAcilis)
                        {
                            var KontraAlis3 = KontratList2.AsQueryable();
                            // Validity is checked against the buy-side board and hotel instead of
                            // the reservation's own fields.
                            KontraAlis3 =KontraAlis3.Where(r => r.BoardId == oReservationDetail.BuyBoardId && r.HotelId == oReservationDetail.BuyHotelId && r.QuotaType == quataType);
                            if (useContractId)
                            {
                                KontraAlis3 = KontraAlis3.Where(r => r.RecId == oReservationDetail.BuyInvContractId);
                            }

                            // Only BuyBoardId takes the first contract's board; no
                            // RefreshContracts call follows, unlike typ 0.
                            if (!KontraAlis3.Any())
                            {
                                BuyCntRoom.Clear();
                                BuyRoom.Clear();
                                oReservationDetail.BuyBoardId = 0;
                                oReservationDetail.BuyRoomTypeId = 0;
                                oReservationDetail.BuyAccommodationType = 0;
                                oReservationDetail.BuyInvContractId = 0;
                                oReservationDetail.BuyInvContractId2 = 0;

                                oReservationDetail.BuyBoardId = KontratList2[0].BoardId;

                                ReservationBindingSource.EndEdit();

                            }
                            else
                            {

                                // Same commit-as-zero-then-restore sequence as typ 0, applied to
                                // BuyBoardId.
                                int pr = oReservationDetail != null ? oReservationDetail.BuyBoardId ?? 0 : 0;
                                oReservationDetail.BuyBoardId = 0;
                                ReservationBindingSource.EndEdit();

                                oReservationDetail.BuyBoardId = pr;
                                // BuyInvContractId2 is dropped when no buy contract pairs it with
                                // the current buy board.
                                if (!KontratList2.Any(r => r.BoardId == oReservationDetail.BuyBoardId && r.RecId == oReservationDetail.BuyInvContractId2))
                                {
                                    oReservationDetail.BuyInvContractId2 = 0;
                                }
                                // A buy room type no longer in BuyCntRoom is cleared and committed
                                // at once.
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
                        // No buy contracts: every buy-side id and both buy room lists are cleared.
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
                // The sale set is always requested with 1 for the buy/sale argument and filtered
                // to BuySale 1, regardless of buySale.
                if (typ == 2)
                {
                    OtherContract2 = BelteTixMain.rClient.GetContractInfo(beginDate, endDate, 1, oReservationDetail.SaleOperatorId ?? 0, hotelID, saleDate, quataType);
                    var KontratList3 = OtherContract2.Where(r => r.BuySale == 1).ToList();
                    SaleBoardSource.DataSource = KontratList3;
                    if (KontratList3.Any())
                    {
                        if (!ilkAcilis)
                        {
                            var KontraAlis3 = KontratList3.AsQueryable();
                            // Matching uses the sale-side board and hotel with the requested quota
                            // type.
                            KontraAlis3 = KontraAlis3.Where(r => r.BoardId == oReservationDetail.SaleBoardId && r.HotelId == oReservationDetail.SaleHotelId && r.QuotaType == quataType);
                            if (useContractId)
                            {
                                KontraAlis3 = KontraAlis3.Where(r => r.RecId == oReservationDetail.SaleInvContractId);
                            }

                            // No match: the sale fields are reset and SaleBoardId takes the first
                            // row's board, in returned order.
                            if (!KontraAlis3.Any())
                            {
                                SaleCntRoom.Clear();
                                SaleRoom.Clear();

                                oReservationDetail.SaleBoardId = 0;
                                oReservationDetail.SaleRoomTypeId = 0;
                                oReservationDetail.SaleAccommodationType = 0;
                                oReservationDetail.SaleInvContractId = 0;
                                oReservationDetail.SaleInvContractId2 = 0;

                                oReservationDetail.SaleBoardId = KontratList3[0].BoardId;

                                ReservationBindingSource.EndEdit();

                            }
                            else
                            {

                                // Same commit-as-zero-then-restore sequence, applied to
                                // SaleBoardId.
                                int pr = oReservationDetail != null ? oReservationDetail.SaleBoardId ?? 0 : 0;
                                oReservationDetail.SaleBoardId = 0;
                                ReservationBindingSource.EndEdit();

                                oReservationDetail.SaleBoardId = pr;

                                // SaleInvContractId2 is kept only if a sale contract has both it
                                // and the current sale board.
                                if (!KontratList3.Any(r => r.BoardId == oReservationDetail.SaleBoardId && r.RecId == oReservationDetail.SaleInvContractId2))
                                {
                                    oReservationDetail.SaleInvContractId2 = 0;
                                }
                                // A sale room type absent from SaleCntRoom is cleared with its
                                // accommodation type.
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
                        // No sale contracts: all sale-side ids and both sale room lists are
                        // cleared.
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
        /// Each source is refiltered only when its date differs from the compared marker value;
        /// otherwise it keeps its previous list. A flight matches when the date lies within
        /// BeginDate..EndDate, inclusive at both ends.
        /// </summary>
        void FlightSourceRefresh(DateTime arrivaltransferDate, DateTime departureTransferDate)
        {
            // Arrival rows need RoundTrip equal to 0, so rows with a null RoundTrip are excluded.
            if(arrivaltransferDate != new DateTime(1900, 1, 1)) FlightArrSource.DataSource = oInfo.Where(r => r.RoundTrip == 0 && arrivaltransferDate >= r.BeginDate && arrivaltransferDate <= r.EndDate ).ToList();
            // Departure rows need RoundTrip 1. Null is turned into 0 first, so null rows are
            // excluded here as well.
            if(departureTransferDate != new DateTime(1900, 1, 1)) FlightDepSource.DataSource = oInfo.Where(r => (r.RoundTrip ?? 0) == 1 && departureTransferDate >= r.BeginDate && departureTransferDate <= r.EndDate).ToList();
        }
    }
}
