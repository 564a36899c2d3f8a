/*
 * Prepares stop-sale room pairing for the import form, then re-grades each source contract's
 * readiness. After committing pending grid edits, it checks that hotel pairings are complete and
 * that no target room type is chosen twice. It then saves hotel pairings not yet stored on the
 * server and fills in room pairings, first by equal room names and then by stored cross-room
 * records. This covers either every stop sale (stopId 0) or only the one whose RecId is stopId.
 * State is shared with the rest of the form through definitionMatches, matches, targetHotelRooms
 * and the grids' binding sources, and the last pass marks each contract in newContracts as ready
 * or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// A failed validation check returns early and skips the contract pass at the end. An
        /// exception inside the try also propagates past that pass, after the wait form is closed.
        /// </summary>
        private void EnableStopRoomMatch()
        {
            // Pushes the value still held in the hotel grid's active editor into the bound match
            // list, so the checks below see the latest selection rather than the previous one.
            gcv_HotelMatch.CloseEditor();
            bs_HotelMatch.EndEdit();
            // Zero means every stop sale is processed and validated against definitionMatches. Any
            // other value restricts the work to the stop sale with that RecId and validates hotel
            // pairings against matches.
            if (stopId == 0)
            {

                // Any hotel pairing still at MatchingId 0 blocks the whole step.
                if (definitionMatches.ToList().Where(p => p.MatchType == MatchType.Hotel).ToList().Any(p => p.MatchingId == 0))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel Çaprazlamalarında eksikler var", false));
                    return;
                }
                var roomMatches = definitionMatches.ToList().Where(p => p.MatchType == MatchType.Room && p.MatchingId > 0).ToList();
                // Rejects two source rooms pointing at one target room: if two room pairings both
                // have MatchingId 7, Count returns 2 and the method stops. Unset pairings (0) are
                // filtered out above, so they never count as duplicates.
                foreach (var rName in roomMatches)
                    if (roomMatches.Count(p => p.MatchingId == rName.MatchingId) > 1)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mükerrer oda tipi seçilmiş", false));
                        return;
                    }

                // The wait form is opened only if it is not already showing. The finally block
                // closes it on every exit from the try, including an exception.
                if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
                try
                {
                var crossHotels = new List<CrossHotelOperator>();
                // Only unsaved hotel pairings become new records. They are flagged once the server
                // has stored them, so a later call does not send them again.
                var newHotelMatches = definitionMatches.ToList().Where(p => p.MatchType == MatchType.Hotel && !p.MatchedAlready).ToList();
                foreach (var match in newHotelMatches)
                {
                    // Each new pairing is valid from yesterday with a far-future end, for both
                    // stay and sales dates. Season takes the MatchingId of the first season
                    // pairing, or the type's default when none exists.
                    var crossHotel = new CrossHotelOperator
                    {
                        BeginDate = DateTime.Today.AddDays(-1),
                        EndDate = new DateTime(2099, 1, 1),
                        SalesBegin = DateTime.Today.AddDays(-1),
                        SalesEnd = new DateTime(2099, 1, 1),
                        HotelRecId = (int) match.MatchingId,
                        OperatorRecId = operatorId,
                        OperatorHotelCode = match.SourceText,
                        CrossType = 0,
                        State = State.Added,
                        Season = definitionMatches.Where(p => p.MatchType == MatchType.Season).Select(s => s.MatchingId).FirstOrDefault()
                    };
                    crossHotels.Add(crossHotel);
                }


                // All new hotel pairings go in one call. On any result other than Success none are
                // flagged, so the same records are built and sent again on the next call.
                var resultCrosshotels = BelteTixMain.rClient.UpdateCrossHotelList(crossHotels);
                if (resultCrosshotels.ErrorType == ErrorType.Success)
                    newHotelMatches.ForEach(m => m.MatchedAlready = true);
                foreach (var contract in sourceStopSales)
                {
                    // Resolves the source hotel, then its paired target hotel id, then the target
                    // hotel record. tRecId falls back to the default value when the source hotel
                    // has no pairing.
                    var shotel = sourceDefinition.Hotels.Where(p => p.RecId == contract.HotelId).FirstOrDefault();
                    var tRecId = definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == shotel.RecId).Select(s => s.MatchingId).FirstOrDefault();
                    var thotel = BelteTixMain.hotelList.Where(p => p.RecId == tRecId).FirstOrDefault();
                    // targetHotelRooms outlives this call, so each target hotel's room types are
                    // fetched once and reused by later stop sales for the same hotel.
                    if (!targetHotelRooms.Any(p => p.HotelId == tRecId))
                        targetHotelRooms.AddRange(BelteTixMain.rClient.GetHotelRoomTypelist(tRecId));
                    // Source room types are fetched through the source-side client only when the
                    // hotel has none yet, and are kept on the hotel object for later calls.
                    if (shotel.HotelRoomTypes == null || shotel.HotelRoomTypes.Count() == 0)
                        shotel.HotelRoomTypes = client.GetHotelRoomTypelist(shotel.RecId);

                    foreach (var room in contract.StopSaleRooms)
                    {
                        // Rooms that already have a positive pairing are left alone, so choices
                        // made in the room grid are not overwritten.
                        if (!definitionMatches.Any(p => p.MatchType == MatchType.Room && p.SourceId == room.RoomTypeId && p.MatchingId > 0))
                        {
                            // An existing unset pairing for this source room is reused and updated
                            // in place. A new one is created and appended only when none exists,
                            // so a room never gets two entries.
                            var match = definitionMatches.Where(p => p.MatchType == MatchType.Room && p.SourceId == room.RoomTypeId).FirstOrDefault();
                            var newBind = false;
                            if (match == null) { match = new DefinitionMatch(); newBind = true; }
                            match.SourceId = room.RoomTypeId.GetValueOrDefault();
                            match.MatchType = MatchType.Room;
                            match.MatchingParentId = thotel.RecId;
                            var sRoom = shotel.HotelRoomTypes.Where(p => p.RecId == (int) match.SourceId).FirstOrDefault();
                            match.SourceText = sRoom.Remark.Trim();
                            // First attempt: a target room in the paired hotel whose Remark equals
                            // the source Remark exactly, compared untrimmed, e.g. both DBL SEA.
                            var targetRoom = targetHotelRooms.Where(p => p.Remark == sRoom.Remark && p.HotelId == thotel.RecId).FirstOrDefault();
                            if (targetRoom == null)
                            {
                                // Second attempt: a stored cross-room record whose operator code
                                // equals the trimmed source name and whose group id is the target
                                // hotel id. If neither attempt finds a room, MatchingId keeps its
                                // earlier value (0 for a new pairing) and the room stays
                                // unresolved for manual pairing.
                                var cr = crossDefinition.CrossRoomTypeList.Where(p => p.OperatorRoomCode == match.SourceText && p.OperatorGroupId == thotel.RecId).FirstOrDefault();
                                if (cr != null)
                                {
                                    targetRoom = targetHotelRooms.Where(p => p.RecId == cr.HotelRoomTypeRecId && p.HotelId == thotel.RecId).FirstOrDefault();
                                    match.MatchingId = cr.HotelRoomTypeRecId;
                                    match.MatchedAlready = true;
                                }
                            }
                            else { match.MatchingId = targetRoom.RecId; match.MatchedAlready = true; }
                            if (newBind) definitionMatches.Add(match);
                        }
                    }
                }
                // Rebinds the room-type list to the accumulated target rooms of every hotel
                // processed so far, then enables the room grid.
                bs_HotelRoomType.DataSource = targetHotelRooms;
                gc_RoomMatch.RefreshDataSource();
                gc_RoomMatch.Enabled = true;
                }
                finally
                {
                if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                }
            }
            else
            {

                // In this branch, hotel pairings are checked in matches instead of
                // definitionMatches.
                if (matches.ToList().Where(p => p.MatchType == MatchType.Hotel).ToList().Any(p => p.MatchingId == 0))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel Çaprazlamalarında eksikler var", false));
                    return;
                }

                // Unlike the branch for all stop sales, this duplicate count leaves out pairings
                // already flagged MatchedAlready.
                var roomMatches = matches.Where(p => p.MatchType == MatchType.Room && p.MatchedAlready == false && p.MatchingId > 0).ToList();
                foreach (var rName in roomMatches)
                    if (roomMatches.Count(p => p.MatchingId == rName.MatchingId) > 1)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mükerrer oda tipi seçilmiş", false));
                        return;
                    }

                if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
                try
                {
                var crossHotels = new List<CrossHotelOperator>();
                // Hotel pairings to save come from matches, but the season value still comes from
                // definitionMatches.
                var newHotelMatches = matches.ToList().Where(p => p.MatchType == MatchType.Hotel && !p.MatchedAlready).ToList();
                foreach (var match in newHotelMatches)
                {
                    var crossHotel = new CrossHotelOperator
                    {
                        BeginDate = DateTime.Today.AddDays(-1),
                        EndDate = new DateTime(2099, 1, 1),
                        SalesBegin = DateTime.Today.AddDays(-1),
                        SalesEnd = new DateTime(2099, 1, 1),
                        HotelRecId = (int) match.MatchingId,
                        OperatorRecId = operatorId,
                        OperatorHotelCode = match.SourceText,
                        CrossType = 0,
                        State = State.Added,
                        Season = definitionMatches.Where(p => p.MatchType == MatchType.Season).Select(s => s.MatchingId).FirstOrDefault()
                    };
                    crossHotels.Add(crossHotel);
                }
                var resultCrosshotels = BelteTixMain.rClient.UpdateCrossHotelList(crossHotels);
                if (resultCrosshotels.ErrorType == ErrorType.Success)
                    newHotelMatches.ForEach(m => m.MatchedAlready = true);
                // Picks the single stop sale whose RecId is stopId. The room loop below works as
                // in the other branch, but for this one contract.
                var contract = sourceStopSales.Where(p => p.RecId == stopId).FirstOrDefault();
                var shotel = sourceDefinition.Hotels.Where(p => p.RecId == contract.HotelId).FirstOrDefault();
                var tRecId = definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == shotel.RecId).Select(s => s.MatchingId).FirstOrDefault();
                var thotel = BelteTixMain.hotelList.Where(p => p.RecId == tRecId).FirstOrDefault();
                if (!targetHotelRooms.Any(p => p.HotelId == tRecId))
                    targetHotelRooms.AddRange(BelteTixMain.rClient.GetHotelRoomTypelist(tRecId));
                if (shotel.HotelRoomTypes == null || shotel.HotelRoomTypes.Count() == 0)
                    shotel.HotelRoomTypes = client.GetHotelRoomTypelist(shotel.RecId);
                foreach (var room in contract.StopSaleRooms)
                {
                    if (!definitionMatches.Any(p => p.MatchType == MatchType.Room && p.SourceId == room.RoomTypeId && p.MatchingId > 0))
                    {
                        var match = definitionMatches.Where(p => p.MatchType == MatchType.Room && p.SourceId == room.RoomTypeId).FirstOrDefault();
                        var newBind = false;
                        if (match == null) { match = new DefinitionMatch(); newBind = true; }
                        match.SourceId = room.RoomTypeId.GetValueOrDefault();
                        match.MatchType = MatchType.Room;
                        match.MatchingParentId = thotel.RecId;
                        var sRoom = shotel.HotelRoomTypes.Where(p => p.RecId == (int) match.SourceId).FirstOrDefault();
                        match.SourceText = sRoom.Remark.Trim();
                        var targetRoom = targetHotelRooms.Where(p => p.Remark == sRoom.Remark && p.HotelId == thotel.RecId).FirstOrDefault();
                        if (targetRoom == null)
                        {
                            var cr = crossDefinition.CrossRoomTypeList.Where(p => p.OperatorRoomCode == match.SourceText && p.OperatorGroupId == thotel.RecId).FirstOrDefault();
                            if (cr != null)
                            {
                                targetRoom = targetHotelRooms.Where(p => p.RecId == cr.HotelRoomTypeRecId && p.HotelId == thotel.RecId).FirstOrDefault();
                                match.MatchingId = cr.HotelRoomTypeRecId;
                                match.MatchedAlready = true;
                            }
                        }
                        else { match.MatchingId = targetRoom.RecId; match.MatchedAlready = true; }
                        if (newBind) definitionMatches.Add(match);
                    }
                }
                bs_HotelRoomType.DataSource = targetHotelRooms;
                gc_RoomMatch.RefreshDataSource();
                gc_RoomMatch.Enabled = true;
                }
                finally
                {
                if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
                }
                // Runs only after the wait form is closed, and only when the try finished without
                // an exception.
                MonitorStopMatches();
            }

            // Runs after either branch. Each source contract's counterpart in newContracts, found
            // by RecId, starts as ready (status 1, empty remark) and drops to 0 when a pairing is
            // missing.
            foreach (var cnt in sourceContracts)
            {
                var contract = newContracts.Where(p => p.RecId == cnt.RecId).FirstOrDefault();
                contract.IntegrationStatus = 1;
                contract.GroupRemark = "";
                // Hotel, season and currency are checked in that order, and the first missing one
                // ends the checks for that contract. For example, a contract with hotel and season
                // paired but currency unpaired gets status 0 and only the currency label plus a
                // dash, with no room or board checks.
                var match = definitionMatches.Where(x => x.MatchType == MatchType.Hotel && x.SourceId == cnt.HotelId && x.MatchingId > 0).FirstOrDefault();
                if (match == null)
                {
                    contract.IntegrationStatus = 0;
                    contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Otel Çaprazlama", false) + "-";
                    continue;
                }
                match = definitionMatches.Where(x => x.MatchType == MatchType.Season && x.SourceId == cnt.SeasonId && x.MatchingId > 0).FirstOrDefault();
                if (match == null)
                {
                    contract.IntegrationStatus = 0;
                    contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Sezon Çaprazlama", false) + "-";
                    continue;
                }
                match = definitionMatches.Where(x => x.MatchType == MatchType.Currency && x.SourceId == cnt.CurrencyId && x.MatchingId > 0).FirstOrDefault();
                if (match == null)
                {
                    contract.IntegrationStatus = 0;
                    contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Döviz Çaprazlama", false) + "-";
                    continue;
                }
                // Room and board checks each add at most one label, breaking at the first unpaired
                // item. Both can fire, which leaves two dash-terminated labels in GroupRemark.
                foreach (var room in cnt.ContractRoomTypes)
                {
                    match = definitionMatches.Where(x => x.MatchType == MatchType.Room && x.SourceId == room.HotelRoomTypeId && x.MatchingId > 0).FirstOrDefault();
                    if (match == null)
                    {
                        contract.IntegrationStatus = 0;
                        contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Oda Çaprazlama", false) + "-";
                        break;
                    }
                }
                foreach (var room in cnt.BoardCosts)
                {
                    match = definitionMatches.Where(x => x.MatchType == MatchType.Board && x.SourceId == room.BoardId && x.MatchingId > 0).FirstOrDefault();
                    if (match == null)
                    {
                        contract.IntegrationStatus = 0;
                        contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Pansiyon Çaprazlama", false) + "-";
                        break;
                    }
                }
            }

            // Redraws the source contract grid so the new statuses and remarks appear.
            gc_SourceContract.RefreshDataSource();
        }
    }
}
