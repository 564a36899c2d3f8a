/*
 * Builds the rows of the hotel, room, board, currency and season match grids for importing stop
 * sales, and grades each incoming stop sale by whether its definitions are matched.
 * MonitorStopMatches either narrows the grids to the one stop sale picked by stopId or shows every
 * entry in definitionMatches. While narrowing, it creates room and board matches that do not exist
 * yet and adds them to the shared definitionMatches list. Later calls and CalcStopDefinitionErrors
 * then see those entries. CalcStopDefinitionErrors reads that list and writes a status and remark
 * onto the matching rows of newStopSales.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using BelteTix.WebApiClient;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace BelteTix.Import
{
    public partial class ImportContractForm : DevExpress.XtraEditors.XtraForm
    {
        private void MonitorStopMatches()
        {
            // A positive stopId scopes every grid to a single stop sale; otherwise the else branch
            // binds all of definitionMatches unfiltered.
            if (stopId > 0)
            {
                // matches is rebuilt on each call, so it holds only rows for this stop sale.
                // Take(1) adds at most one hotel row, and none if the hotel has no entry in
                // definitionMatches.
                matches = new List<DefinitionMatch>();
                var sc = sourceStopSales.Where(p => p.RecId == stopId).FirstOrDefault();

                if (!matches.Any(p => p.MatchType == MatchType.Hotel && p.SourceId == sc.HotelId))
                {
                    try
                    {
                        matches.AddRange(definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == sc.HotelId).Take(1));
                    }
                    catch
                    {

                    }
                }
                var shotel = sourceDefinition.Hotels.Where(p => p.RecId == sc.HotelId).FirstOrDefault();

                // FirstOrDefault yields 0 when the source hotel has no hotel match, so the room
                // section below runs only if hotelList holds a hotel with the resulting id.
                int matchHotelIdofMatches = definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == shotel.RecId).Select(s => s.MatchingId).FirstOrDefault();
                var thotel = BelteTixMain.hotelList.Where(p => p.RecId == matchHotelIdofMatches).FirstOrDefault();
                if (thotel != null)
                {
                    // Target rooms are merged into targetHotelRooms with duplicates removed by
                    // RecId. Successive calls therefore collect rooms of several hotels, which is
                    // why the lookups below also filter on HotelId.
                    List<HotelRoomType> targetRooms = BelteTixMain.rClient.GetHotelRoomTypelist(matchHotelIdofMatches);

                    foreach (HotelRoomType rm in targetRooms)
                    {
                        if (!targetHotelRooms.Any(p => p.RecId == rm.RecId))
                        {
                            targetHotelRooms.Add(rm);
                        }
                    }

                    // Source room types are fetched through client only when the hotel has none
                    // loaded. They are then kept on shotel, so later calls reuse them.
                    if (shotel.HotelRoomTypes == null || shotel.HotelRoomTypes.Count() == 0)
                    {
                        shotel.HotelRoomTypes = client.GetHotelRoomTypelist(shotel.RecId);
                    }

                    foreach (var crt in sc.StopSaleRooms)
                    {
                        try
                        {
                            // A room already in definitionMatches is reused as is; only source
                            // room ids never seen before get a new DefinitionMatch.
                            if (!matches.Any(p => p.MatchType == MatchType.Room && p.SourceId == crt.RoomTypeId))
                            {
                                if (definitionMatches.Any(p => p.MatchType == MatchType.Room && p.SourceId == crt.RoomTypeId))
                                {
                                    matches.Add(definitionMatches.Where(p => p.MatchType == MatchType.Room && p.SourceId == crt.RoomTypeId).FirstOrDefault());
                                }
                                else
                                {

                                    // Resolution order: first a target room of this hotel whose
                                    // Remark equals the untrimmed source Remark, then the cross
                                    // table keyed by the trimmed text and the target hotel id. For
                                    // source remark " DBL", the first lookup compares " DBL" and
                                    // the cross lookup uses "DBL".
                                    DefinitionMatch match = new DefinitionMatch();
                                    match.SourceId = crt.RoomTypeId.GetValueOrDefault();
                                    match.MatchType = MatchType.Room;
                                    match.MatchingParentId = thotel.RecId;
                                    var sRoom = shotel.HotelRoomTypes.Where(p => p.RecId == match.SourceId).FirstOrDefault();
                                    match.SourceText = sRoom.Remark.Trim();
                                    var adp = targetHotelRooms.Where(p => p.Remark == sRoom.Remark && p.HotelId == thotel.RecId).FirstOrDefault();
                                    if (adp == null)
                                    {
                                        var cr = crossDefinition.CrossRoomTypeList.Where(p => p.OperatorRoomCode == match.SourceText && p.OperatorGroupId == thotel.RecId).FirstOrDefault();
                                        if (cr != null)
                                        {
                                            adp = targetHotelRooms.Where(p => p.RecId == cr.HotelRoomTypeRecId && p.HotelId == thotel.RecId).FirstOrDefault();
                                            // MatchingId is taken straight from the cross entry
                                            // even when that room is absent from targetHotelRooms.
                                            // Boards below are matched only if the cross id exists
                                            // in BoardList.
                                            match.MatchingId = cr.HotelRoomTypeRecId;
                                            match.MatchedAlready = true;
                                        }
                                    }
                                    else
                                    {
                                        match.MatchingId = adp.RecId;
                                        match.MatchedAlready = true;
                                    }
                                    // The match is stored whether or not a target was found. An
                                    // unresolved one keeps MatchingId unset, still shows in the
                                    // room grid, and counts as missing in
                                    // CalcStopDefinitionErrors, which requires MatchingId > 0.
                                    definitionMatches.Add(match);
                                    // The lookup returns the first entry for this source room,
                                    // which is the one just added because none existed before.
                                    matches.Add(definitionMatches.Where(p => p.MatchType == MatchType.Room && p.SourceId == crt.RoomTypeId).FirstOrDefault());
                                }
                            }
                        }
                        catch
                        {

                        }

                    }
                }
                
                // Boards are resolved even when no target hotel was found. They are looked up by
                // remark across the whole BoardList, with no hotel filter.
                foreach (var crt in sc.StopSaleBoards)
                {
                    try
                    {
                        if (!matches.Any(p => p.MatchType == MatchType.Board && p.SourceId == crt.BoardId))
                        {
                            if (definitionMatches.Any(p => p.MatchType == MatchType.Board && p.SourceId == crt.BoardId))
                            {
                                matches.Add(definitionMatches.Where(p => p.MatchType == MatchType.Board && p.SourceId == crt.BoardId).FirstOrDefault());
                            }
                            else
                            {

                                DefinitionMatch match = new DefinitionMatch();
                                match.SourceId = crt.BoardId;
                                match.MatchType = MatchType.Board;
                                var sbrd = sourceDefinition.Boards.Where(p => p.RecId == match.SourceId).FirstOrDefault();
                                match.SourceText = sbrd.Remark.Trim();
                                // The remark comparison uses the untrimmed source Remark; the
                                // cross lookup below uses the trimmed SourceText.
                                var adp = BelteTixMain.BoardList.Where(p => p.Remark == sbrd.Remark).FirstOrDefault();
                                if (adp == null)
                                {
                                    var cr = crossDefinition.CrossBoardList.Where(p => p.OperatorBoardCode == match.SourceText).FirstOrDefault();
                                    if (cr != null)
                                    {
                                        adp = BelteTixMain.BoardList.Where(p => p.RecId == cr.BoardRecId).FirstOrDefault();
                                        if (adp != null)
                                        {
                                            match.MatchingId = adp.RecId;
                                            match.MatchedAlready = true;
                                        }
                                    }
                                }
                                else
                                {
                                    match.MatchingId = adp.RecId;
                                    match.MatchedAlready = true;
                                }
                                definitionMatches.Add(match);
                                matches.Add(definitionMatches.Where(p => p.MatchType == MatchType.Board && p.SourceId == crt.BoardId).FirstOrDefault());
                            }
                        }

                    }
                    catch
                    {

                    }


                }

                // The room grid is editable only when no hotel row in the list has MatchingId 0. A
                // stop sale with no hotel row at all therefore leaves it enabled.
                gc_RoomMatch.Enabled = false;
                if (!matches.Any(p => p.MatchType == MatchType.Hotel && p.MatchingId == 0))
                {
                    gc_RoomMatch.Enabled = true;

                }

                // matches only ever receives hotel, room and board rows, so the currency and
                // season grids are empty in this branch. Each ToList gives its binding source a
                // separate list.
                bs_BoardMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Board).ToList();
                bs_HotelMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Hotel).ToList();
                bs_CurrencyMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Currency).ToList();
                bs_SeasonMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Season).ToList();
                bs_RoomTypeMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Room).ToList();
            }
           else
            {
                gc_RoomMatch.Enabled = false;
                // Same rule as the scoped branch, applied to every hotel match in
                // definitionMatches.
                if (!definitionMatches.Any(p => p.MatchType == MatchType.Hotel && p.MatchingId == 0))
                {
                    gc_RoomMatch.Enabled = true;

                }

                bs_BoardMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Board).ToList();
                bs_HotelMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Hotel).ToList();
                bs_CurrencyMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Currency).ToList();
                bs_SeasonMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Season).ToList();
                bs_RoomTypeMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Room).ToList();
            }

            // The accumulated target rooms are bound in both branches, and the refresh makes the
            // room grid pick up the new lists.
            bs_HotelRoomType.DataSource = targetHotelRooms;
            gc_RoomMatch.RefreshDataSource();
        }
        /// <summary>
        /// Needs every stop sale in sourceStopSales to have a row with the same RecId in
        /// newStopSales. Run it after MonitorStopMatches so that newly created matches are counted.
        /// </summary>
        private void CalcStopDefinitionErrors()
        {
            foreach (ResStopSale cnt in sourceStopSales)
            {
                StopSaleInfo ss = newStopSales.Where(p => p.RecId == cnt.RecId).FirstOrDefault();
                // Each stop sale starts as status 1 with an empty remark. Every failed category
                // sets status 0 and appends its kelimeKontrol label followed by "-".
                ss.IntegrationStatus = 1;
                ss.GroupRemark = "";
                // A match counts only when MatchingId > 0, so entries created without a target
                // fail here.
                var match = definitionMatches.Where(x => x.MatchType == MatchType.Hotel && x.SourceId == cnt.HotelId && x.MatchingId > 0).FirstOrDefault();
                if (match == null)
                {
                    ss.IntegrationStatus = 0;
                    ss.GroupRemark += BelteTixMain.kelimeKontrol(this.Name, "Otel Çaprazlama", false) + "-";
                }
                // The break stops at the first unmatched room, so the room label is appended at
                // most once per stop sale. For example, a matched hotel with two unmatched rooms
                // and matched boards ends as status 0 with one room label and "-".
                foreach (var room in cnt.StopSaleRooms)
                {
                    var rm = definitionMatches.Where(x => x.MatchType == MatchType.Room && x.SourceId == room.RoomTypeId && x.MatchingId > 0).FirstOrDefault();
                    if (rm == null)
                    {
                        ss.IntegrationStatus = 0;
                        ss.GroupRemark += BelteTixMain.kelimeKontrol(this.Name, "Oda Çaprazlama", false) + "-";
                        break;
                    }
                }
                // Boards follow the same rule: the first unmatched board adds one label and ends
                // the loop.
                foreach (var room in cnt.StopSaleBoards)
                {
                    var brd = definitionMatches.Where(x => x.MatchType == MatchType.Board && x.SourceId == room.BoardId && x.MatchingId > 0).FirstOrDefault();
                    if (brd == null)
                    {
                        ss.IntegrationStatus = 0;
                        ss.GroupRemark += BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Çaprazlama", false) + "-"; ;
                        break;
                    }
                }
            }
            // Rebinding the grid shows the updated statuses and remarks.
            bs_StopSaleSource.DataSource = newStopSales;
        }
    }
}
