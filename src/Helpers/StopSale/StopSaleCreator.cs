/*
 * Turns the checked items of several selection views into the child rows of a stop-sale model,
 * then checks and saves it. For operators, boards, room types, markets, operator groups and
 * excluded operators, Execute joins the checked codes into a remark, compares it with the stored
 * remark to decide whether the model needs an update, and flags child rows New or Delete by
 * matching ids. Operators picked directly, through a market and through a group are gathered into
 * one id list. Excluded ones are taken out, and the rest become the operator-list rows. Unless
 * processing is stopped, the model is then counted against existing stop sales through the remote
 * client, saved, and passed to the next handler in the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelteTix.Data;
using Renlator.Library;

namespace BelteTix.Helpers.StopSale
{
    /// <summary>
    /// One link in a chain of StopSaleBase handlers; after saving, it hands the same model on to
    /// Successor when one is set.
    /// </summary>
    public class StopSaleCreator : StopSaleBase
    {
        /// <summary>
        /// Signature of the information callback; Execute passes the count returned by the remote
        /// check as text in msg and itself as sender.
        /// </summary>
        public delegate void OnStopSaleInformation(string msg, StopSaleBase sender);
        /// <summary>
        /// Raised at most once per Execute, before StopProsses is read, so any handler has already
        /// run when that flag is checked.
        /// </summary>
        public event OnStopSaleInformation StopSaleInformation;

        /// <summary>
        /// Changes model in place (remarks, State, child lists) and returns ErrorsResult or the
        /// successor's result. The sections run in a fixed order because the market and group
        /// sections append to lstOpId, which the excluded-operator section then trims.
        /// </summary>
        public override NotificationForWeb Execute(ResStopSale model)
        {

            // Collects every operator id the stop sale finally applies to: filled here, then by
            // markets and groups, then reduced by exclusions; it can hold duplicates along the
            // way.
            List<int> lstOpId = new List<int>();
            List<int> lstOpSelect = new List<int>();
            StringBuilder remark = new StringBuilder();

            List<OperatorView> ops =
                OperatorView.Where(r => r.Check == true).ToList();

            foreach (OperatorView op in ops)
            {
                if (op != null)
                {
                    lstOpSelect.Add(op.RecId);
                    remark.Append(op.Code);
                    remark.Append(",");
                }
            }

            // Example: checked codes A and B give "A,B," and, trimmed, "A,B"; if the stored remark
            // was "A", the model is marked Update. An empty selection clears the remark and marks
            // any saved model (RecId > 0) Update, even when the remark was already empty.
            if (remark.Length > 0)
            {
                if (model.OperatorRemark != remark.ToString().TrimEnd(','))
                    model.State = State.Update;
                model.OperatorRemark = remark.ToString().TrimEnd(',');
            }
            else
            {
                model.OperatorRemark = string.Empty;
                if (model.RecId > 0)
                    model.State = State.Update;
            }

            // Existing operator rows whose id is no longer checked are flagged Delete; this runs
            // before new rows are added, so rows added below are never flagged.
            foreach (StopSaleOperator non in model.StopSaleOperators)
            {
                if (!lstOpSelect.Contains(Convert.ToInt32(non.OperatorId)))
                {
                    non.State = State.Delete;
                }
            }

            // Rows that were never saved (RecId 0) and are now flagged Delete are dropped from the
            // list instead of being sent; ToList takes a snapshot so Remove can run inside the
            // loop.
            foreach (StopSaleOperator newop in model.StopSaleOperators.ToList())
            {
                if (newop.State == State.Delete && newop.RecId == 0)
                {
                    model.StopSaleOperators.Remove(newop);
                }
            }

            foreach (int opId in lstOpSelect)
            {
                StopSaleOperator locop =
                    model.StopSaleOperators
                    .Where(cl => cl.OperatorId == opId).FirstOrDefault();

                // Only ids without a row get a new one; an existing row keeps its current State.
                if (locop == null)
                {
                    StopSaleOperator newop = new StopSaleOperator();
                    newop.OperatorId = opId;
                    newop.StopSaleId = model.RecId;
                    newop.State = State.New;
                    model.StopSaleOperators.Add(newop);
                }
                    // Each checked operator id goes into lstOpId whether or not a row was created
                    // for it.
                    lstOpId.Add(opId);
            }


            //-----------------------------------------------Boarding
            StringBuilder boardsel = new StringBuilder();
            List<int> lstboardSelect = new List<int>();
            List<int> lstBoardId = new List<int>();

            foreach (OperatorView op in BoardView)
            {
                if (op != null)
                {
                    if (op.Check)
                    {
                        lstboardSelect.Add(op.RecId);
                        boardsel.Append(op.Code);
                        boardsel.Append(",");
                    }
                }
            }

            // Boards add the missing rows first and flag unchecked rows afterwards; lstBoardId
            // ends up holding the same ids as lstboardSelect.
            foreach (int opId in lstboardSelect)
            {
                StopSaleBoard locop =
                    model.StopSaleBoards
                    .Where(cl => cl.BoardId == opId).FirstOrDefault();

                if (locop == null)
                {
                    StopSaleBoard newop = new StopSaleBoard();
                    newop.BoardId = opId;
                    newop.StopId = model.RecId;
                    newop.State = State.New;
                    model.StopSaleBoards.Add(newop);
                }
                lstBoardId.Add(opId);
            }

            foreach (StopSaleBoard non in model.StopSaleBoards)
            {
                if (!lstBoardId.Contains(non.BoardId))
                {
                    non.State = State.Delete;
                }
            }


            if (boardsel.Length > 0)
            {
                if (model.BoardRemark != boardsel.ToString().TrimEnd(','))
                    model.State = State.Update;
                model.BoardRemark = boardsel.ToString().TrimEnd(',');
            }
            else
            {
                model.BoardRemark = string.Empty;
                if (model.RecId > 0)
                    model.State = State.Update;
            }

            //-----------------------------------------------Hotel Room Type
            List<RoomTypeHotelForStop> roomHotels = new List<RoomTypeHotelForStop>();
            StringBuilder roomsel = new StringBuilder();

            foreach (RoomTypeHotelForStop op in RoomTypes.Where(r => r.Check == true).ToList())
            {
                if (op != null)
                {
                    roomHotels.Add(op);
                    roomsel.Append(op.Code);
                    roomsel.Append(",");
                }
            }

            // In the room section, an empty selection clears RoomRemark without changing
            // model.State.
            if (roomsel.Length > 0)
            {
                if (model.RoomRemark != roomsel.ToString().TrimEnd(','))
                    model.State = State.Update;
                model.RoomRemark = roomsel.ToString().TrimEnd(',');
            }
            else
            {
                model.RoomRemark = "";             
            }

            //Silinecekler
            foreach (StopSaleRoom conMar in model.StopSaleRooms)
            {
                // Room rows are matched on RoomTypeId against the selected items' RecId; a room
                // type that is no longer checked is flagged Delete.
                if (!roomHotels.Any(r => r.RecId == conMar.RoomTypeId))
                {
                    conMar.State = State.Delete;
                }               
            }

            foreach (RoomTypeHotelForStop marketId in roomHotels)
            {
                StopSaleRoom locop = model.StopSaleRooms.Where(cl => cl.RoomTypeId == marketId.RecId).FirstOrDefault();

                if (locop == null)
                {
                    StopSaleRoom newop = new StopSaleRoom();
                    newop.RoomTypeId = marketId.RecId;
                    newop.StopSaleId = model.RecId;
                    newop.State = State.New;

                    // A new room row copies its accommodation entries and, as on the update path
                    // below, skips any entry already in state Delete.
                    newop.Accommodation = marketId.AccType;
                    newop.AccommodationRemark = marketId.AccommodationType;
                    newop.StopSaleRoomAccAccomodations = new List<StopSaleRoomAccAccomodation>();
                    foreach (AccommodationForStop acc in marketId.Accommodation)
                    {
                        if (acc.State == State.Delete)
                            continue;
                        newop.StopSaleRoomAccAccomodations.Add(new StopSaleRoomAccAccomodation
                        {
                            RoomId = newop.RecId,
                            State = State.New,
                            Accomodation = acc.Adult
                        });
                    }
                    model.StopSaleRooms.Add(newop);
                }
                else
                {
                    // For an existing room, only AccommodationRemark is refreshed. Its entries are
                    // matched on the item's Adult value: a selected item with Adult 2 and no entry
                    // whose Accomodation is 2 adds a New entry, unless the item is itself flagged
                    // Delete. A matching entry becomes Delete, or New or Update depending on its
                    // RecId.
                    locop.AccommodationRemark = marketId.AccommodationType;
                    foreach (AccommodationForStop item in marketId.Accommodation)
                    {
                        StopSaleRoomAccAccomodation locAcc = locop.StopSaleRoomAccAccomodations.FirstOrDefault(r => r.Accomodation == item.Adult);
                        if (locAcc == null)
                        {
                            if (item.State == State.Delete)
                                continue;
                            locop.StopSaleRoomAccAccomodations.Add(
                                new StopSaleRoomAccAccomodation
                                {
                                    RoomId = locop.RecId,
                                    State = State.New,
                                    Accomodation = item.Adult
                                });
                        }
                        else
                        {
                            if (!(item.State == State.Delete))
                                locAcc.State = locAcc.RecId <= 0 ? State.New : State.Update;
                            else
                                locAcc.State = State.Delete;
                        }
                    }
                    // The room row itself is re-flagged New when unsaved (RecId <= 0) and Update
                    // otherwise, even if none of its entries changed.
                    locop.State = locop.RecId <= 0 ? State.New : State.Update;
                }
            }
            roomHotels.Clear();
            //-----------------------------------------------

            List<int> lstMarketSelect = new List<int>();
            StringBuilder marketsel = new StringBuilder();

            List<OperatorView> market =
                MarketView.Where(r => r.Check == true).ToList();

            foreach (OperatorView op in market)
            {
                if (op != null)
                {
                    lstMarketSelect.Add(op.RecId);
                    marketsel.Append(op.Code);
                    marketsel.Append(",");
                }
            }

            if (marketsel.Length > 0)
            {
                if (model.MarketRemark != marketsel.ToString().TrimEnd(','))
                    model.State = State.Update;
                model.MarketRemark = marketsel.ToString().TrimEnd(',');
            }
            else
            {
                model.MarketRemark = string.Empty;
                if (model.RecId > 0)
                    model.State = State.Update;
            }

            foreach (StopSaleMarket non in model.StopSaleMarkets)
            {
                if (!lstMarketSelect.Contains(Convert.ToInt32(non.MarketId)))
                {
                    non.State = State.Delete;
                }
            }
            
            foreach (StopSaleMarket newop in model.StopSaleMarkets.ToList())
            {
                if (newop.State == State.Delete && newop.RecId == 0)
                {
                    model.StopSaleMarkets.Remove(newop);
                }
            }

            // Each checked market adds every operator from BelteTixMain.operatorList with that
            // MarketId to lstOpId, so an operator also picked directly appears there twice.
            foreach (int marketId in lstMarketSelect)
            {
                StopSaleMarket locop = model.StopSaleMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault();

                if (locop == null)
                {
                    StopSaleMarket newop = new StopSaleMarket();
                    newop.MarketId = marketId;
                    newop.State = State.New;
                    model.StopSaleMarkets.Add(newop);
                }

                List<int> artanlist = BelteTixMain.operatorList.Where(r => r.MarketId == marketId).Select(r => r.RecId).ToList();
                lstOpId.AddRange(artanlist);
            }

            //-----------------------------------------------OperatorGroup
            List<int> lstOpGroupSelect = new List<int>();
            StringBuilder opsel = new StringBuilder();

            List<OperatorView> opGroups =
                OperatorGroupView.Where(r => r.Check == true).ToList();

            foreach (OperatorView op in opGroups)
            {
                if (op != null)
                {
                    lstOpGroupSelect.Add(op.RecId);
                    opsel.Append(op.Code);
                    opsel.Append(",");
                }
            }

            if (opsel.Length > 0)
            {
                if (model.GroupRemark != opsel.ToString().TrimEnd(','))
                    model.State = State.Update;
                model.GroupRemark = opsel.ToString().TrimEnd(',');
            }
            else
            {
                model.GroupRemark = string.Empty;
                if (model.RecId > 0)
                    model.State = State.Update;
            }

            foreach (StopSaleOpGroup non in model.StopSaleOpGroups)
            {
                if (!lstOpGroupSelect.Contains(Convert.ToInt32(non.GroupId)))
                {
                    non.State = State.Delete;
                }
            }

            foreach (StopSaleOpGroup newop in model.StopSaleOpGroups.ToList())
            {
                if (newop.State == State.Delete && newop.RecId == 0)
                {
                    model.StopSaleOpGroups.Remove(newop);
                }
            }

            // Groups expand the same way as markets, through each operator's OperatorGroupId.
            foreach (int opId in lstOpGroupSelect)
            {
                StopSaleOpGroup locop =
                    model.StopSaleOpGroups
                    .Where(cl => cl.GroupId == opId).FirstOrDefault();

                if (locop == null)
                {
                    StopSaleOpGroup newop = new StopSaleOpGroup();
                    newop.GroupId = opId;
                    newop.State = State.New;
                    model.StopSaleOpGroups.Add(newop);
                }

                List<int> artanlist = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == opId).Select(r => r.RecId).ToList();
                lstOpId.AddRange(artanlist);
            }

            //------------------Haric
            List<OperatorView> hops =
                HaricOperatorView.Where(r => r.Check == true).ToList();

            List<int> lstHaricOperator = new List<int>();

            // Each checked excluded operator is taken out of lstOpId and gets a
            // StopSaleOperatorDif row if none exists yet for its id.
            foreach (OperatorView oSira in hops)
            {
                if (oSira != null)
                {
                    lstHaricOperator.Add(oSira.RecId);

                    if (lstOpId.Contains(oSira.RecId))
                    {
                        // RemoveAll drops every copy, since an excluded operator can enter
                        // lstOpId twice (say directly and through its group).
                        lstOpId.RemoveAll(id => id == oSira.RecId);
                    }

                    if (!model.StopSaleOperatorDifs.Any(r => r.OperatorId == oSira.RecId))
                    {
                        StopSaleOperatorDif locop = new StopSaleOperatorDif();
                        locop.OperatorId = oSira.RecId;
                        locop.StopSaleId = model.RecId;
                        locop.State = State.New;
                        model.StopSaleOperatorDifs.Add(locop);
                    }
                }
            }

            // Dif rows whose operator is no longer checked as excluded are flagged Delete;
            // OperatorId.Value throws InvalidOperationException on a row with a null OperatorId.
            foreach (StopSaleOperatorDif non in model.StopSaleOperatorDifs)
            {
                if (!lstHaricOperator.Contains(non.OperatorId.Value))
                {
                    non.State = State.Delete;
                }
            }

            // Duplicates in lstOpId still yield one row. For example, id 7 listed directly and
            // again through its market adds a row on the first pass, and FirstOrDefault finds that
            // row on the second.
            foreach (int item in lstOpId)
            {
                StopSaleOperatorList locop =
                    model.StopSaleOperatorLists
                    .Where(cl => cl.OperatorId == item).FirstOrDefault();

                if (locop == null)
                {
                    StopSaleOperatorList newop = new StopSaleOperatorList();
                    newop.OperatorId = item;
                    newop.StopSaleId = model.RecId;
                    newop.State = State.New;
                    model.StopSaleOperatorLists.Add(newop);
                }
            }

            // Operator-list rows not in the final lstOpId are flagged Delete, including rows of
            // operators just excluded; the unsaved ones among them are then removed.
            foreach (StopSaleOperatorList non in model.StopSaleOperatorLists)
            {
                if (!lstOpId.Contains(non.OperatorId.Value))
                {
                    non.State = State.Delete;
                }
            }

            foreach (StopSaleOperatorList newop in model.StopSaleOperatorLists.ToList())
            {
                if (newop.State == State.Delete && newop.RecId == 0)
                {
                    model.StopSaleOperatorLists.Remove(newop);
                }
            }
            //-----------------Haric Sonu

            if (model.StopSaleOperatorLists == null)
            {
                model.StopSaleOperatorLists = new List<StopSaleOperatorList>();
            }

            if (model.StopSaleRooms == null)
            {
                model.StopSaleRooms = new List<StopSaleRoom>();
            }

            if (model.StopSaleBoards == null)
            {
                model.StopSaleBoards = new List<StopSaleBoard>();
            }

            // A new-record action forces State New, overriding any Update set by the remark
            // comparisons above.
            if (ActionType == islemTipi.Yeni)
            {
                model.State = State.New;
            }

            //copy part
            //------------------------------------------------------------
            if (ActionType == islemTipi.Kopyala)
            {
                // A copy becomes a fresh record with RecId 0 and OnlineStatus 0. Each child list
                // keeps only the rows flagged New in this pass, so saved rows that were unchanged,
                // or flagged Update or Delete, are not carried over.
                model.State = State.New;
                model.RecId = 0;
                model.OnlineStatus = 0;

                model.StopSaleRooms = model.StopSaleRooms.Where(p => p.State == State.New).ToList();
                model.StopSaleOpGroups = model.StopSaleOpGroups.Where(p => p.State == State.New).ToList();
                model.StopSaleOperators = model.StopSaleOperators.Where(p => p.State == State.New).ToList();
                model.StopSaleOperatorLists = model.StopSaleOperatorLists.Where(p => p.State == State.New).ToList();
                model.StopSaleOperatorDifs = model.StopSaleOperatorDifs.Where(p => p.State == State.New).ToList();
                model.StopSaleMarkets = model.StopSaleMarkets.Where(p => p.State == State.New).ToList();
                model.StopSaleBoards = model.StopSaleBoards.Where(p => p.State == State.New).ToList();
                model.UpdateDate = null;
            }

            // Any record headed for an update has its OnlineStatus reset to 0.
            if (model.State == State.Update)
            {
                model.OnlineStatus = 0;
            }

            //Online kontrolu            
            List<int> boardList = model.StopSaleBoards.Where(c => c.State != State.Delete).Select(p => p.BoardId).ToList();
            // The remote check sees only rows not flagged Delete; OperatorId.Value here throws on
            // a row with a null OperatorId.
            List<int> operatorList = model.StopSaleOperatorLists.Where(c => c.State != State.Delete).Select(p => p.OperatorId.Value).ToList();


            // The dictionary is keyed by each pair's Value, so two live rows with the same key
            // make ToDictionary throw ArgumentException. Only the keys are passed on below.
            Dictionary<int, string> roomTypes = model.StopSaleRooms.Where(c => c.State != State.Delete)
                .Select(key => new RoomTypePair<int, string>(key.RoomTypeId.Value, key.AccommodationRemark))
                .ToDictionary(key => key.Value, key => key.AccommodationRemark);
            List<int> roomKeys = roomTypes.Keys.ToList();

            // Gets a count from CheckStopSaleState, passing the model's own RecId (0 for a copy),
            // with HotelId and StopType defaulting to 0 when null. BeginDate and EndDate must be
            // set, since .Value throws on null.
            int? say =
                    BelteTixMain.rClient.CheckStopSaleState(
                        model.RecId,
                        model.HotelId.GetValueOrDefault(0),
                        model.BeginDate.Value,
                        model.EndDate.Value,
                        operatorList,
                        roomKeys,
                        model.StopType.GetValueOrDefault(0),
                        boardList);

            // A null or zero count raises nothing; a count of 3 sends "3" to the handlers.
            if (say.GetValueOrDefault(0) > 0)
            {
                StopSaleInformation.Invoke(say.ToString(), this);
            }
            //Burasi sorguluyor bitiyor


            if (StopProsses)
            {
                // When StopProsses is set, the model is not saved and the chain stops here,
                // returning the collected errors.
                return this.ErrorsResult;
            }

            var result = BelteTixMain.rClient
               .UpdateStopSale(model);
            // Only ErrorType 3 is handled as a failure here: its message goes through
            // kelimeKontrol under the EDIT_SAVE_ENOUGH key, and the chain stops. Any other result
            // continues.
            if (result.ErrorType == 3)
            {
                ErrorsResult.Errors.Add(
                    new WebMessage()
                    {
                        Description = BelteTixMain.kelimeKontrol("EDIT_SAVE_ENOUGH", result.Message.ToString(), false)
                    });
                return ErrorsResult;
            }
            else
            {
                // Without a successor, the chain ends with the current ErrorsResult; otherwise,
                // the next handler receives the same model after UpdateStopSale.
                if (Successor == null)
                    return ErrorsResult;
                else
                    return
                    Successor.Execute(model);
            }
        }
    }
}
