/*
 * Turns the user's source-to-local matches on the import form into cross definition records, saves
 * them through the remote client, and then flags which imported contracts can be integrated; it
 * can also drop selected contracts or stop sales from the form's lists. SaveCross first commits
 * pending grid edits and rejects duplicate room targets. It then walks definitionMatches once per
 * match type, adding new cross records to crossDefinition or updating existing ones by RecId.
 * After UpdateCrossDefList it recomputes IntegrationStatus and GroupRemark on newContracts from
 * the same matches, so the match lists and crossDefinition must be loaded before it runs.
 * RemoveSelecteds works on whichever tab is active and removes the same RecIds from both the new
 * and the source lists.
 */
namespace BelteTix.Import
{
    using DevExpress.XtraEditors;
    using BelteTix.Data;
    using BelteTix.Framework;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// Saves all current matches as cross records and then re-evaluates the imported contracts.
        /// Any exception is shown in a message box and does not propagate, and the wait form is
        /// closed on every path that showed it.
        /// </summary>
        private void SaveCross()
        {
            try
            {
                // Each grid's open editor is closed and its binding source ended before the
                // matches are read. This commits a value the user is still typing into the match
                // objects; without it, that last edit would be missing from the save.
                gcv_HotelMatch.CloseEditor();
                bs_HotelMatch.EndEdit();
                gcv_RoomMatch.CloseEditor();
                bs_RoomTypeMatch.EndEdit();
                gcv_CurrencyMatch.CloseEditor();
                bs_CurrencyMatch.EndEdit();
                gcv_BoardMatch.CloseEditor();
                bs_BoardMatch.EndEdit();
                gcv_SeasonMatch.CloseEditor();
                bs_SeasonMatch.EndEdit();
                returnMessage result;
                // The duplicate check reads matches when an operator is set and definitionMatches
                // otherwise. Only room rows with a chosen target take part.
                if (operatorId > 0)
                {
                    var all = matches.Where(p => p.MatchType == MatchType.Rooms && p.MatchingId > 0).ToList();
                    foreach (var match in all)
                    {
                        // A target counts as duplicated when two or more source rooms point to it.
                        // For example, two rows with MatchingId 7 give a count of 2, so the
                        // message is shown and the method returns before the wait form appears and
                        // before anything is added or saved.
                        if (all.Where(p => p.MatchingId == match.MatchingId).Count()>1)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mükerrer oda tipi seçilmiş"));
                            return;
                        }
                    }
                }
                else
                {
                    var all = definitionMatches.Where(p => p.MatchType == MatchType.Rooms && p.MatchingId > 0).ToList();
                    foreach (var match in all)
                    {
                        if (all.Where(p => p.MatchingId == match.MatchingId).Count() > 1)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mükerrer oda tipi seçilmiş"));
                            return;
                        }
                    }
                }
                // The wait form is shown only if it is not already visible, so an open form is not
                // opened a second time.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                // A hotel row is processed when it has a target and is either not yet saved or
                // edited since. A row that is not Modified, or that has RecId 0, becomes a new
                // CrossHotelOperator; otherwise the existing record with the same RecId is updated
                // in place.
                foreach (var match in definitionMatches.Where(p => p.MatchType == MatchType.Hotel && (!p.MatchedAlready || p.Modified) && p.MatchingId > 0).ToList())
                {
                    if (!match.Modified || match.RecId == 0)
                    {
                        // New records start yesterday for both validity and sales and run to a
                        // fixed far end date. Season takes the MatchingId of the first SeasonId
                        // match, or 0 when there is none, because FirstOrDefault on an int
                        // sequence yields 0.
                        var item = new CrossHotelOperator
                        {
                            BeginDate = DateTime.Today.AddDays(-1),
                            EndDate = new DateTime(2099, 1, 1),
                            SalesBegin = DateTime.Today.AddDays(-1),
                            SalesEnd = new DateTime(2099, 1, 1),
                            HotelRecId = match.MatchingId,
                            OperatorRecId = operatorId,
                            OperatorHotelCode = match.SourceText,
                            CrossType = 0,
                            Season = definitionMatches.Where(p => p.MatchType == MatchType.SeasonId).Select(s => s.MatchingId).FirstOrDefault(),
                            State = State.New
                        };
                        crossDefinition.CrossHotelOperatorList.Add(item);
                        // Setting MatchedAlready keeps this row from being added again on a later
                        // save unless it is edited.
                        match.MatchedAlready = true;
                    }
                    else
                    {
                        // If no record has that RecId, the edit is skipped silently and nothing is
                        // added.
                        var item = crossDefinition.CrossHotelOperatorList.Where(p => p.RecId == match.RecId).FirstOrDefault();
                        if (item != null)
                        {
                            item.OperatorHotelCode = match.SourceText;
                            item.State = State.Modified;
                            item.HotelRecId = match.MatchingId;
                        }
                    }
                }
                // Rooms follow the hotel pattern, but here the new-or-update choice tests
                // MatchedAlready rather than Modified. An edited row that is already matched and
                // has a RecId therefore updates the existing CrossRoomType. MatchingParentId is
                // stored as the operator group.
                foreach (var match in definitionMatches.Where(p => p.MatchType == MatchType.Rooms && (!p.MatchedAlready || p.Modified) && p.MatchingId > 0).ToList())
                {
                    if (!match.MatchedAlready || match.RecId == 0)
                    {
                        var item = new CrossRoomType
                        {
                            BeginDate = DateTime.Today.AddDays(-1),
                            EndDate = new DateTime(2099, 1, 1),
                            SalesBegin = DateTime.Today.AddDays(-1),
                            SalesEnd = new DateTime(2099, 1, 1),
                            OperatorGroupId = match.MatchingParentId,
                            OperatorRecId = operatorId,
                            OperatorRoomCode = match.SourceText,
                            HotelRoomTypeRecId = match.MatchingId,
                            Season = definitionMatches.Where(p => p.MatchType == MatchType.SeasonId).Select(s => s.MatchingId).FirstOrDefault(),
                            State = State.New
                        };
                        crossDefinition.CrossRoomTypeList.Add(item);
                        match.MatchedAlready = true;
                    }
                    else
                    {
                        var item = crossDefinition.CrossRoomTypeList.Where(p => p.RecId == match.RecId).FirstOrDefault();
                        if (item != null)
                        {
                            item.OperatorRoomCode = match.SourceText;
                            item.State = State.Modified;
                            item.HotelRoomTypeRecId = match.MatchingId;
                        }
                    }
                }
                // Currency records carry only the operator, the source text and the target id,
                // with no date ranges or season.
                foreach (var match in definitionMatches.Where(p => p.MatchType == MatchType.Currency && (!p.MatchedAlready || p.Modified) && p.MatchingId > 0).ToList())
                {
                    if (!match.MatchedAlready || match.RecId == 0)
                    {
                        var item = new CrossCurrency
                        {
                            OperatorId = operatorId,
                            CurrencyName = match.SourceText,
                            CurrencyId = match.MatchingId,
                            State = State.New
                        };
                        crossDefinition.CrossCurrencyList.Add(item);
                        match.MatchedAlready = true;
                    }
                    else
                    {
                        var item = crossDefinition.CrossCurrencyList.Where(p => p.RecId == match.RecId).FirstOrDefault();
                        if (item != null)
                        {
                            item.CurrencyName = match.SourceText;
                            item.State = State.Modified;
                            item.CurrencyId = match.MatchingId;
                        }
                    }
                }
                // Season rows are saved as their own records. The records built above have already
                // copied the first season target into their Season field.
                foreach (var match in definitionMatches.Where(p => p.MatchType == MatchType.SeasonId && (!p.MatchedAlready || p.Modified) && p.MatchingId > 0).ToList())
                {
                    if (!match.MatchedAlready || match.RecId == 0)
                    {
                        var item = new CrossSeason
                        {
                            OperatorId = operatorId,
                            OperatorSeason = match.SourceText,
                            SeasonId = match.MatchingId,
                            State = State.New
                        };
                        crossDefinition.CrossSeasonList.Add(item);
                        match.MatchedAlready = true;
                    }
                    else
                    {
                        var item = crossDefinition.CrossSeasonList.Where(p => p.RecId == match.RecId).FirstOrDefault();
                        if (item != null)
                        {
                            item.OperatorSeason = match.SourceText;
                            item.State = State.Modified;
                            item.SeasonId = match.MatchingId;
                        }
                    }
                }
                // Board rows repeat the room logic, with dates and season set the same way as for
                // hotels and rooms.
                foreach (var match in definitionMatches.Where(p => p.MatchType == MatchType.Board && (!p.MatchedAlready || p.Modified) && p.MatchingId > 0).ToList())
                {
                    if (!match.MatchedAlready || match.RecId == 0)
                    {
                        var item = new CrossBoard
                        {
                            BeginDate = DateTime.Today.AddDays(-1),
                            EndDate = new DateTime(2099, 1, 1),
                            SalesBegin = DateTime.Today.AddDays(-1),
                            SalesEnd = new DateTime(2099, 1, 1),
                            OperatorRecId = operatorId,
                            OperatorBoardCode = match.SourceText,
                            BoardRecId = match.MatchingId,
                            Season = definitionMatches.Where(p => p.MatchType == MatchType.SeasonId).Select(s => s.MatchingId).FirstOrDefault(),
                            State = State.New
                        };
                        crossDefinition.CrossBoardList.Add(item);
                        match.MatchedAlready = true;
                    }
                    else
                    {
                        var item = crossDefinition.CrossBoardList.Where(p => p.RecId == match.RecId).FirstOrDefault();
                        if (item != null)
                        {
                            item.OperatorBoardCode = match.SourceText;
                            item.State = State.Modified;
                            item.BoardRecId = match.MatchingId;
                        }
                    }
                }

                // All additions and edits collected in crossDefinition are sent in one call. The
                // contract checks below run after it and read only the in-memory matches.
                result = BelteTixMain.rClient.UpdateCrossDefList(crossDefinition);
                // Each source contract is re-evaluated against the matches. Its counterpart in
                // newContracts, found by RecId, starts at IntegrationStatus 1 with an empty
                // GroupRemark and drops to 0 on the first missing mapping.
                foreach (var cnt in sourceContracts)
                {
                    var c = newContracts.Where(p => p.RecId == cnt.RecId).FirstOrDefault();
                    c.IntegrationStatus = 1;
                    c.GroupRemark = "";
                    // Hotel, season and currency are checked in that order, and a miss skips all
                    // remaining checks. In that case the remark names only that one mapping,
                    // followed by a dash.
                    var hotel = definitionMatches.Where(x => x.MatchType == MatchType.Hotel && x.SourceId == cnt.HotelId && x.MatchingId > 0).FirstOrDefault();
                    if (hotel == null)
                    {
                        c.IntegrationStatus = 0;
                        c.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Otel Çaprazlama") + "-";
                        continue;
                    }
                    var season = definitionMatches.Where(x => x.MatchType == MatchType.SeasonId && x.SourceId == cnt.SeasonId && x.MatchingId > 0).FirstOrDefault();
                    if (season == null)
                    {
                        c.IntegrationStatus = 0;
                        c.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Sezon Çaprazlama") + "-";
                        continue;
                    }
                    var currency = definitionMatches.Where(x => x.MatchType == MatchType.Currency && x.SourceId == cnt.CurrencyId && x.MatchingId > 0).FirstOrDefault();
                    if (currency == null)
                    {
                        c.IntegrationStatus = 0;
                        c.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Döviz Çaprazlama") + "-";
                        continue;
                    }
                    // The room and board checks both run, and each appends its text at most once
                    // because its loop breaks on the first unmatched item. A contract whose hotel,
                    // season and currency match, but which has one unmatched room and one
                    // unmatched board, ends with status 0 and both texts, each followed by a dash.
                    foreach (var room in cnt.ContractRoomTypes)
                    {
                        var match = definitionMatches.Where(x => x.MatchType == MatchType.Rooms && x.SourceId == room.HotelRoomTypeId && x.MatchingId > 0).FirstOrDefault();
                        if (match == null)
                        {
                            c.IntegrationStatus = 0;
                            c.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Oda Çaprazlama") + "-";
                            break;
                        }
                    }
                    foreach (var room in cnt.BoardCosts)
                    {
                        var match = definitionMatches.Where(x => x.MatchType == MatchType.Board && x.SourceId == room.BoardId && x.MatchingId > 0).FirstOrDefault();
                        if (match == null)
                        {
                            c.IntegrationStatus = 0;
                            c.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Pansiyon Çaprazlama") + "-";
                            break;
                        }
                    }
                }
                // The grid is refreshed so the new statuses and remarks are shown.
                gc_SourceContract.RefreshDataSource();
            }
            catch (Exception ex)
            {
                // The wait form is closed before the error box appears. The check after this block
                // then finds it already closed.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show(ex.Message);
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Removes the rows selected in the grid of the active tab: the contract grid when the
        /// contract tab is selected, otherwise the stop-sale grid.
        /// </summary>
        private void RemoveSelecteds()
        {
            if (xtraTabControl1.SelectedTabPage == this.xtb_Contract)
            {
                var deleteItems = new List<int>();
                // Selected row handles are turned into RecIds. A handle with no data row gives
                // null and is skipped.
                foreach (var selected in gcv_SourceContract.GetSelectedRows())
                {
                    var dr = (BuyContractInfo)gcv_SourceContract.GetRow(selected);
                    if (dr != null)
                    {
                        deleteItems.Add(dr.RecId);
                    }
                }
                if (deleteItems.Any())
                {
                    // The same RecIds are removed from both the new and the source lists, which
                    // keeps the pair aligned for SaveCross; it looks up each source contract's
                    // counterpart by RecId. The grid is reloaded through GetContracts(true) and
                    // refreshed only when something was removed.
                    newContracts.RemoveAll(p => deleteItems.Contains(p.RecId));
                    sourceContracts.RemoveAll(p => deleteItems.Contains(p.RecId));
                    GetContracts(true);
                    gc_SourceContract.Refresh();
                }
            }
            else
            {
                var deleteItems = new List<int>();
                foreach (var selected in gv_StopSale.GetSelectedRows())
                {
                    var dr = (StopSaleInfo)gv_StopSale.GetRow(selected);
                    if (dr != null)
                    {
                        deleteItems.Add(dr.RecId);
                    }
                }
                if (deleteItems.Any())
                {
                    // Stop sales go through the same steps, using their own pair of lists and
                    // GetStops(true).
                    newStopSales.RemoveAll(p => deleteItems.Contains(p.RecId));
                    sourceStopSales.RemoveAll(p => deleteItems.Contains(p.RecId));
                    GetStops(true);
                    gc_StopSale.Refresh();
                }
            }
        }

    }
}
