/*
 * Builds or refreshes the sale contract that belongs to a given buy contract and sends it to the
 * server. It first asks the server for a sale contract already linked to the buy contract: if one
 * exists it is loaded with its room types, releases and minimum stays and marked updated,
 * otherwise a new contract is created with a temporary negative id. Header fields are copied over,
 * then each child collection of the sale contract is either marked deleted and refilled with
 * copies, or reconciled by key, with the hotel's integration mark-up applied to the copied prices.
 * After parent back-references are cleared the graph goes to ImportContract. On success the buy
 * contract's packets and their order are copied to the saved contract; on failure the result is
 * added to errorMessages.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;

#endregion

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// Takes the buy contract as the source. Its BoardCosts, ContractReleases, ContractMinStays
        /// and the operator, group, market and list collections must not be null. The caller sees
        /// failures only through errorMessages, because nothing is returned or thrown for a server
        /// error.
        /// </summary>
        private void ImportSaleContractAuto(Contract contract)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // Counter for temporary ids of new rows. It starts at Int32.MinValue and is raised
            // after each use, so new rows get distinct negative ids such as MinValue, MinValue+1
            // and so on, which stay apart from positive stored ids.
            int recId = Int32.MinValue;
            var authorityList = BelteTixMain.AuthorityList.Where(p => p.Code == "Genel").ToList();
            // Reloads the room types from the server, replacing whatever the caller set, so the
            // periods, accommodation types and prices copied below come from stored data.
            contract.ContractRoomTypes = BelteTixMain.rClient.GetContractRoomType(contract.RecId);
            // The hotel's IntegrationMarkUp, as a percentage. It is 0 when the hotel is missing
            // from hotelList or has no mark-up, and then prices are copied unchanged.
            var markUp =
                BelteTixMain.hotelList.Where(p => p.RecId == contract.HotelId)
                    .Select(s => (double) s.IntegrationMarkUp.GetValueOrDefault()).FirstOrDefault();

            // Asks for sale contracts whose BuyContractIdForSaleContract is this buy contract.
            var cRequest = new ContractRequest()
            {
                BuySale = (short) Buysale.Satis,
                IsShowOnline = false,
                IsActive = false,
                BuyContractIdForSaleContract = contract.RecId
            };

            var newContract = new Contract();

            //Ekli satış contratın olup olmadığı control edilir.
            var buyContractInfo = BelteTixMain.rClient.GetContractlist(cRequest);
            // Only the first returned sale contract is used.
            if (buyContractInfo != null && buyContractInfo.Any())
            {
                newContract = BelteTixMain.rClient.GetContract(buyContractInfo[0].RecId);
                // The existing room types, releases and minimum stays are loaded so that they can
                // be matched by room type or marked deleted below.
                newContract.ContractRoomTypes = BelteTixMain.rClient.GetContractRoomType(newContract.RecId);
                // Releases and minimum stays are loaded here because further down they are all
                // marked deleted and replaced.
                newContract.ContractReleases = BelteTixMain.rClient.GetContractReleaseList(newContract.RecId);
                newContract.ContractMinStays = BelteTixMain.rClient.GetContractMinStays(newContract.RecId);
                newContract.State = State.Updated;
                newContract.UpdateDate = DateTime.Now;
                newContract.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }
            else
            {
                // A new contract takes recId (Int32.MinValue) as its id. Its Authority comes from
                // the "Contracts" entry of the "Genel" authority list, which must exist because
                // its RecId is read directly.
                newContract = new Contract
                {
                    State = State.New,
                    Authority = authorityList.FirstOrDefault(r => r.FormName == "Contracts").RecId,
                    IsApplyForWeb = false,
                    BuySale = (short) Buysale.Satis,
                    RecId = recId
                };
            }

            // Moves the counter past the id the contract may have taken, so the first child row
            // gets MinValue+1.
            recId = recId + 1;
            newContract.Remark = contract.Remark;
            newContract.ExchangeRateType = contract.ExchangeRateType;
            newContract.QuotaType = contract.QuotaType;
            newContract.MinStayDay = contract.MinStayDay;
            newContract.OptionDay = contract.OptionDay;
            newContract.PaymentDay = contract.PaymentDay;
            newContract.RoundType = contract.RoundType;
            newContract.ContractDate = contract.ContractDate;
            newContract.ContractDateEnd = contract.ContractDateEnd;
            newContract.AccType = contract.AccType;
            newContract.ChildCalc = contract.ChildCalc;
            newContract.CurrencyRateType = contract.CurrencyRateType;
            newContract.StayDateBegin = contract.StayDateBegin;
            newContract.StayDateEnd = contract.StayDateEnd;
            newContract.SeasonId = contract.SeasonId;
            newContract.CurrencyId = contract.CurrencyId;
            newContract.HotelId = contract.HotelId;
            // Cleared here so that it can be rebuilt from the copied board codes.
            newContract.BoardRemark = string.Empty;
            newContract.BuyContractId = contract.RecId;
            newContract.ContractRemark = contract.ContractRemark;

            // Old board costs stay in the list marked Deleted and the copies are added next to
            // them, so one save deletes the old rows and inserts the new ones.
            newContract.BoardCosts.ForEach(r => r.State = State.Deleted);
            foreach (var it in contract.BoardCosts)
            {
                var board =
                    BelteTixMain.BoardList.Where(p => p.RecId == it.BoardId)
                        .FirstOrDefault();

                // Board cost copies get no RecId. They point at newContract.RecId, which is the
                // temporary negative id for a new contract.
                var bo = new BoardCost
                {
                    State = State.New,
                    BoardId = it.BoardId,
                    MainBoard = it.MainBoard,
                    ContractId = newContract.RecId
                };
                // Each board must be in BoardList, because its Code is read without a check. For
                // boards coded AI and HB the remark becomes "AI,HB," and the TrimEnd below turns
                // it into "AI,HB".
                newContract.BoardRemark = newContract.BoardRemark + board.Code + ",";
                newContract.BoardCosts.Add(bo);
            }

            // Title'ları güncelleyelim
            newContract.BoardRemark = newContract.BoardRemark.TrimEnd(',');

            // Room types are matched on HotelRoomTypeId. A match keeps its stored row and id, and
            // only its periods, accommodation types and prices are swapped for copies.
            foreach (var it in contract.ContractRoomTypes)
            {
                // Oda tipi önceden varmı bakalım
                var conRoomType =
                    newContract.ContractRoomTypes.FirstOrDefault(r => r.HotelRoomTypeId == it.HotelRoomTypeId);
                // The new room type takes the next temporary id. Copied periods point at this id
                // through ContractRoomTypeId.
                if (conRoomType == null)
                {
                    conRoomType = new ContractRoomType
                    {
                        State = State.New,
                        RecId = recId,
                        HotelRoomTypeId = it.HotelRoomTypeId,
                        MaxAdult = it.MaxAdult,
                        MaxChildren = it.MaxChildren,
                        MaxGuest = it.MaxGuest,
                        ContractId = newContract.RecId
                    };
                    recId = recId + 1;
                }
                else
                {
                    conRoomType.State = State.Updated;
                    // Old periods, accommodation types and prices stay attached marked Deleted.
                    // The copies added below sit next to them in the same lists.
                    conRoomType.ContractPeriods.ForEach(r => r.State = State.Deleted);
                    foreach (var a in conRoomType.AccommodationTypes)
                    {
                        a.State = State.Deleted;
                        a.ContractRoomPrices.ForEach(r => r.State = State.Deleted);
                    }
                }

                #region Periods

                foreach (var x in it.ContractPeriods)
                {
                    // The negated source id serves as a temporary id. Copied prices also negate
                    // their ContractPeriodId and AccommodationTypeId, so the links survive the
                    // copy: source period 57 becomes -57, and a price with ContractPeriodId 57
                    // gets -57.
                    var period = new ContractPeriod
                    {
                        State = State.New,
                        RecId = x.RecId*-1,
                        BeginDate = x.BeginDate,
                        EndDate = x.EndDate,
                        AccommodationType = x.AccommodationType,
                        ContractRoomTypeId = conRoomType.RecId,
                        BasicRoomPrice = x.BasicRoomPrice
                    };

                    // Mark-up adds a percentage. With 105.55 and 7.5, 105.55/100*7.5 = 7.91625,
                    // plus 105.55 gives 113.46625, which rounds to 113.47. A null BasicRoomPrice
                    // becomes 0 here through GetValueOrDefault.
                    if (markUp > 0)
                    {
                        period.BasicRoomPrice = ((x.BasicRoomPrice/100)*markUp) + x.BasicRoomPrice;
                        period.BasicRoomPrice = Math.Round(period.BasicRoomPrice.GetValueOrDefault(), 2,
                            MidpointRounding.AwayFromZero);
                        // Marks up the source contract's own room prices in place, and only those
                        // above 0 that belong to this period. This must run before the AccomTypes
                        // loop, which copies RoomPrice from these same objects and so picks up the
                        // marked-up values.
                        foreach (var a in it.AccommodationTypes)
                        {
                            foreach (var o in a.ContractRoomPrices)
                            {
                                if (o.RoomPrice > 0 && o.ContractPeriodId == x.RecId)
                                {
                                    o.RoomPrice = ((o.RoomPrice/100)*markUp) + o.RoomPrice;
                                    o.RoomPrice = Math.Round(o.RoomPrice.GetValueOrDefault(), 2,
                                        MidpointRounding.AwayFromZero);
                                    // Keeps the period's own price object with the same RecId in
                                    // step with the marked-up value.
                                    var periodPrice = x.ContractRoomPrices.FirstOrDefault(p => p.RecId == o.RecId);
                                    if (periodPrice != null)
                                    {
                                        periodPrice.RoomPrice = o.RoomPrice;
                                    }
                                }
                            }
                        }
                    }
                    conRoomType.ContractPeriods.Add(period);
                }

                #endregion

                #region AccomTypes

                // Every source accommodation type is copied as a new row, even for a matched room
                // type. The old rows were marked Deleted above.
                foreach (var a in it.AccommodationTypes)
                {
                    var at = new AccommodationType()
                    {
                        State = State.New,
                        RecId = a.RecId*-1,
                        Adult = a.Adult,
                        Child = a.Child,
                        Multiplier = a.Multiplier,
                        Value = a.Value,
                        Child1Begin = a.Child1Begin,
                        Child2Begin = a.Child2Begin,
                        Child3Begin = a.Child3Begin,
                        Child4Begin = a.Child4Begin,
                        Child5Begin = a.Child5Begin,
                        Child6Begin = a.Child6Begin,
                        Child1End = a.Child1End,
                        Child2End = a.Child2End,
                        Child3End = a.Child3End,
                        Child4End = a.Child4End,
                        Child5End = a.Child5End,
                        Child6End = a.Child6End
                    };
                    // The copied price keeps Value and Multiplier as they are. Only RoomPrice
                    // carries the mark-up applied in the Periods loop.
                    foreach (var r in a.ContractRoomPrices)
                    {
                        var price = new ContractRoomPrice
                        {
                            State = State.New,
                            RecId = r.RecId*-1,
                            AccommodationTypeId = r.AccommodationTypeId*-1,
                            ContractPeriodId = r.ContractPeriodId*-1,
                            RoomPrice = r.RoomPrice,
                            Value = r.Value,
                            Multiplier = r.Multiplier
                        };

                        at.ContractRoomPrices.Add(price);
                    }
                    conRoomType.AccommodationTypes.Add(at);
                }

                #endregion

                // A matched room type is already in newContract.ContractRoomTypes and was changed
                // in place. Only newly built ones are added.
                if (conRoomType.State != State.Updated)
                {
                    newContract.ContractRoomTypes.Add(conRoomType);
                }
            }

            #region ContractReleases

            // ilk once varolanlar silinecek
            foreach (var r in newContract.ContractReleases)
            {
                // Releases are replaced as a whole. Each old release and its rooms stay in the
                // list marked Deleted.
                r.State = State.Deleted;
                r.ConReleaseRooms.ForEach(a => a.State = State.Deleted);
            }

            // kendi saleContractimizi ekliyoruz
            foreach (var r in contract.ContractReleases)
            {
                // Each release takes a temporary id, and its rooms point at it through ReleaseId.
                var rel = new ContractRelease
                {
                    State = State.New,
                    RecId = recId,
                    DayNumber = r.DayNumber,
                    BeginDate = r.BeginDate,
                    EndDate = r.EndDate,
                    RoomRemark = r.RoomRemark,
                    ContractId = newContract.RecId
                };
                recId = recId + 1;

                foreach (var a in r.ConReleaseRooms)
                {
                    // A release room is copied only when its RoomTypeId matches a HotelRoomTypeId
                    // among the buy contract's room types. Others are skipped without notice.
                    var roomType = contract.ContractRoomTypes.FirstOrDefault(s => s.HotelRoomTypeId == a.RoomTypeId);
                    if (roomType == null)
                    {
                        continue;
                    }
                    var release = new ConReleaseRoom
                    {
                        State = State.New,
                        RecId = recId,
                        ReleaseId = rel.RecId,
                        RoomTypeId = a.RoomTypeId
                    };
                    recId = recId + 1;
                    rel.ConReleaseRooms.Add(release);
                }

                newContract.ContractReleases.Add(rel);
            }

            #endregion

            #region MinStay

            // Minimum stays are replaced the same way as releases: the old ones are marked Deleted
            // and copies with temporary ids are appended.
            newContract.ContractMinStays.ForEach(r => r.State = State.Deleted);
            foreach (var r in contract.ContractMinStays)
            {
                var minStay = new ContractMinStay
                {
                    State = State.New,
                    RecId = recId,
                    MinStay = r.MinStay,
                    BeginDate = r.BeginDate,
                    EndDate = r.EndDate,
                    HotelRoomTypeId = r.HotelRoomTypeId ?? null,
                    ContractId = newContract.RecId,
                    ConMinStayRooms = new List<ConMinStayRoom>(),
                    RoomRemark = r.RoomRemark
                };
                recId = recId + 1;
                // Each room copy points at the parent's temporary id through MinStayId.
                foreach (var u in r.ConMinStayRooms)
                {
                    var room = new ConMinStayRoom
                    {
                        State = State.New,
                        RecId = recId,
                        MinStayId = minStay.RecId,
                        RoomTypeId = u.RoomTypeId
                    };
                    recId = recId + 1;
                    minStay.ConMinStayRooms.Add(room);
                }
                newContract.ContractMinStays.Add(minStay);
            }

            #endregion

            #region Operator

            var operatorsStringBuilder = new StringBuilder();
            // Operator links of the sale contract that are not in the buy contract are marked
            // Deleted.
            foreach (var ops in newContract.ContractOperators)
            {
                if (!contract.ContractOperators.Any(p => p.OperatorId == ops.OperatorId))
                {
                    ops.State = State.Deleted;
                }
            }

            foreach (var ops in contract.ContractOperators)
            {
                // An operator already linked gets no second link row. Only operators the sale
                // contract lacks get a new row with a temporary id.
                if (newContract.ContractOperators.Any(p => p.OperatorId == ops.OperatorId))
                {
                    ops.State = State.Updated;
                }
                else
                {
                    var rr = new ContractOperator();
                    rr.RecId = recId;
                    recId = recId + 1;
                    rr.State = State.New;
                    rr.OperatorId = ops.OperatorId;
                    newContract.ContractOperators.Add(rr);
                }
                // Each source operator must be in operatorList, because OperatorCode is read
                // without a check. Codes of all source operators, linked before or not, build the
                // remark, for example "OP1,OP2".
                var opCode =
                    BelteTixMain.operatorList.FirstOrDefault(r => r.RecId == ops.OperatorId)
                        .OperatorCode;
                if (!string.IsNullOrEmpty(opCode))
                    operatorsStringBuilder.Append(opCode + ",");
            }
            // With no codes collected, OperatorRemark keeps its loaded value.
            if (operatorsStringBuilder.Length > 0)
            {
                newContract.OperatorRemark = operatorsStringBuilder.ToString().TrimEnd(',');
            }
            // The builder is emptied so that it can collect operator group codes next.
            operatorsStringBuilder.Clear();


            // Operator groups are reconciled by OperatorGroupId in the same way as operators.
            // Their codes come from OperatorPriceGroupList and fill GroupRemark.
            foreach (var ops in newContract.ContractOperatorGroups)
            {
                if (!contract.ContractOperatorGroups.Any(p => p.OperatorGroupId == ops.OperatorGroupId))
                {
                    ops.State = State.Deleted;
                }
            }

            foreach (var opg in contract.ContractOperatorGroups)
            {
                if (newContract.ContractOperatorGroups.Any(p => p.OperatorGroupId == opg.OperatorGroupId))
                {
                    opg.State = State.Updated;
                }
                else
                {
                    var rr = new ContractOperatorGroup();
                    rr.RecId = recId;
                    recId = recId + 1;
                    rr.State = State.New;
                    rr.OperatorGroupId = opg.OperatorGroupId;
                    newContract.ContractOperatorGroups.Add(rr);
                }
                var opCode =
                    BelteTixMain.OperatorPriceGroupList.FirstOrDefault(r => r.RecId == opg.OperatorGroupId).Code;
                if (!string.IsNullOrEmpty(opCode))
                    operatorsStringBuilder.Append(opCode + ",");
            }
            if (operatorsStringBuilder.Length > 0)
            {
                newContract.GroupRemark = operatorsStringBuilder.ToString().TrimEnd(',');
            }
            // Emptied again before it collects market codes.
            operatorsStringBuilder.Clear();



            // Markets are reconciled by MarketId in the same way, and their codes fill
            // MarketRemark.
            foreach (var ops in newContract.ContractMarkets)
            {
                if (!contract.ContractMarkets.Any(p => p.MarketId == ops.MarketId))
                {
                    ops.State = State.Deleted;
                }
            }

            foreach (var opg in contract.ContractMarkets)
            {
                if (newContract.ContractMarkets.Any(p => p.MarketId == opg.MarketId))
                {
                    opg.State = State.Updated;
                }
                else
                {
                    var rr = new ContractMarket();
                    rr.RecId = recId;
                    recId = recId + 1;
                    rr.State = State.New;
                    rr.MarketId = opg.MarketId;
                    // Only MarketId is sent for a new market link, and its navigation object stays
                    // null.
                    rr.Market = null;
                    newContract.ContractMarkets.Add(rr);
                }
                var opCode =
                    BelteTixMain.MarketList.FirstOrDefault(r => r.RecId == opg.MarketId).Code;
                if (!string.IsNullOrEmpty(opCode))
                    operatorsStringBuilder.Append(opCode + ",");
            }
            if (operatorsStringBuilder.Length > 0)
            {
                newContract.MarketRemark = operatorsStringBuilder.ToString().TrimEnd(',');
            }


            // Operator difs are reconciled by OperatorId like the operators, but they build no
            // remark.
            foreach (var ops in newContract.ContractOperatorDifs)
            {
                if (!contract.ContractOperatorDifs.Any(p => p.OperatorId == ops.OperatorId))
                {
                    ops.State = State.Deleted;
                }
            }

            foreach (var opg in contract.ContractOperatorDifs)
            {
                if (newContract.ContractOperatorDifs.Any(p => p.OperatorId == opg.OperatorId))
                {
                    opg.State = State.Updated;
                }
                else
                {
                    var rr = new ContractOperatorDif();
                    rr.RecId = recId;
                    recId = recId + 1;
                    rr.State = State.New;
                    rr.OperatorId = opg.OperatorId;
                    newContract.ContractOperatorDifs.Add(rr);
                }
            }


            // Operator lists are reconciled by OperatorId in the same way, also without a remark.
            foreach (var ops in newContract.ContractOperatorLists)
            {
                if (!contract.ContractOperatorLists.Any(p => p.OperatorId == ops.OperatorId))
                {
                    ops.State = State.Deleted;
                }
            }

            foreach (var opg in contract.ContractOperatorLists)
            {
                if (newContract.ContractOperatorLists.Any(p => p.OperatorId == opg.OperatorId))
                {
                    opg.State = State.Updated;
                }
                else
                {
                    var rr = new ContractOperatorList();
                    rr.RecId = recId;
                    recId = recId + 1;
                    rr.State = State.New;
                    rr.OperatorId = opg.OperatorId;
                    newContract.ContractOperatorLists.Add(rr);
                }
            }
            #endregion

            // Gereksiz datalar null olarak atılır
            newContract.BoardCosts.ForEach(p => p.Contract = null);
            // Child-to-parent references are cleared here and below, so the graph passed to
            // ImportContract carries only downward lists and ids.
            newContract.ContractIntegrationStatus.ForEach(p => p.Contract = null);
            newContract.ContractReleases.ForEach(p => p.Contract = null);
            foreach (var cr in newContract.ContractReleases)
            {
                if (cr.ConReleaseRooms != null)
                {
                    cr.ConReleaseRooms.ForEach(p => p.ContractRelease = null);
                }
            }
            // The room type's HotelRoomType object is dropped, and HotelRoomTypeId alone
            // identifies it.
            newContract.ContractRoomTypes.ForEach(p => p.HotelRoomType = null);
            foreach (var crt in newContract.ContractRoomTypes)
            {
                if (crt.AccommodationTypes != null)
                {
                    foreach (var at in crt.AccommodationTypes)
                    {
                        at.ContractRoomType = null;
                        foreach (var atcrp in at.ContractRoomPrices)
                        {
                            atcrp.AccommodationType = null;
                            atcrp.ContractPeriod = null;
                        }
                    }
                }
                if (crt.ContractPeriods != null)
                    crt.ContractPeriods.ForEach(p => p.ContractRoomType = null);
            }

            // Saves the whole graph in one call. The result carries ErrorType, Message and the
            // saved RecId.
            var contrResult = BelteTixMain.rClient.ImportContract(newContract);
            if (contrResult.ErrorType != ErrorTypes.Success)
            {
                // The wait form is closed here only when the save fails.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                // The message is prefixed with the failure text and passed through kelimeKontrol
                // with the form's Name before it is queued in errorMessages.
                contrResult.Message =
                    BelteTixMain.kelimeKontrol(Name, "Satış Kontratı kaydedilemedi" + contrResult.Message, false);
                errorMessages.Add(contrResult);
            }
            else
            {
                // The temporary or stored id is replaced with the id returned by the save, so the
                // packet calls below address the saved contract.
                newContract.RecId = contrResult.RecId;
                // Packets of the buy contract are paired with packets already under the sale
                // contract whose SourceId equals the buy packet's RecId. If no pair exists, an
                // empty Packet is passed, and SaveSalePacketAuto then works with it.
                var oldPackets = BelteTixMain.rClient.GeContractPacketList(contract.RecId);
                var newPackets = BelteTixMain.rClient.GeContractPacketList(newContract.RecId);
                foreach (var pkt in oldPackets)
                {
                    var newPkt = new Packet();
                    if (newPackets != null && newPackets.Any())
                    {
                        var has =
                            newPackets.Where(p => p.SourceId == pkt.RecId)
                                .FirstOrDefault();
                        if (has != null)
                        {
                            newPkt = has;
                        }
                    }
                    SaveSalePacketAuto(pkt, newPkt, newContract);
                }

                // Copies the buy contract's packet order onto the saved sale contract. This runs
                // after the packets are saved above, and a failure is queued in errorMessages
                // rather than stopping the import.
                var packets = BelteTixMain.rClient.GetPacketsOrdersForContract(contract.RecId);
                var result = BelteTixMain.rClient.SetPacketsOrdersForContract(newContract.RecId,
                    packets);
                if (result.ErrorType != ErrorTypes.Success)
                {
                    result.Message =
                        BelteTixMain.kelimeKontrol(Name, "Paket sıralaması kaydedilemedi" + result.Message, false);
                    errorMessages.Add(result);
                }
            }
        }
    }
}
