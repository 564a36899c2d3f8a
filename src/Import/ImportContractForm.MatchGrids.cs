/*
 * Builds the source-to-target definition matches (hotel, currency, season, room type, board) that
 * feed the match grids, and chooses the integration user and operator used for login. When a
 * contract is selected, MonitorMatches takes that contract's hotel, currency and season matches
 * from the shared definitionMatches list. For each room type and board cost, it reuses an existing
 * match or creates one, trying an exact remark match against target data and then the
 * cross-definition list. New matches are appended to definitionMatches, so later calls reuse them
 * instead of rebuilding. SetIntegrationUser sets integrationUser, config and operatorId, and
 * sb_Login is enabled only when an operator is found.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// Rebinds all five match binding sources and the target room list. With a contract
        /// selected it shows only that contract's matches; otherwise it shows every entry in
        /// definitionMatches.
        /// </summary>
        void MonitorMatches()
        {
            if (contractId > 0)
            {
                // matches is rebuilt on every call, so the grids show only what this pass collects
                // for the selected contract.
                matches = new List<DefinitionMatch>();

                // sc is the selected source contract. Its HotelId, CurrencyId, SeasonId,
                // ContractRoomTypes and BoardCosts drive every lookup below.
                var sc = sourceContracts.Where(p => p.RecId == contractId).FirstOrDefault();
                if (!matches.Any(p => p.MatchType == MatchType.Hotel && p.SourceId == sc.HotelId))
                {
                    try
                    {
                        // Take(1) adds at most one hotel match. If definitionMatches has none for
                        // this hotel, nothing is added, and the empty catch swallows any error.
                        matches.AddRange(definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == sc.HotelId).Take(1));
                    }
                    catch { }
                }
                if (!matches.Any(p => p.MatchType == MatchType.Currency && p.SourceId == sc.CurrencyId))
                {
                    try
                    {
                        matches.AddRange(definitionMatches.Where(p => p.MatchType == MatchType.Currency && p.SourceId == sc.CurrencyId).Take(1));
                    }
                    catch { }
                }
                if (!matches.Any(p => p.MatchType == MatchType.Season && p.SourceId == sc.SeasonId))
                {
                    try
                    {
                        matches.AddRange(definitionMatches.Where(p => p.MatchType == MatchType.Season && p.SourceId == sc.SeasonId).Take(1));
                    }
                    catch { }
                }
                var shotel = sourceDefinition.Hotels.Where(p => p.RecId == sc.HotelId).FirstOrDefault();

                // tId is the target hotel id from the hotel match, or 0 when there is no such
                // match. An unmatched hotel therefore finds no thotel, and room-type matching is
                // skipped.
                var tId = definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == shotel.RecId).Select(s => s.MatchingId).FirstOrDefault();

                var thotel = BelteTixMain.hotelList.Where(p => p.RecId == tId).FirstOrDefault();

                if (thotel != null)
                {
                    // Target room types for the matched hotel are merged into targetHotelRooms by
                    // RecId. The list grows across calls and never holds duplicates.
                    var trooms = BelteTixMain.rClient.GetHotelRoomTypelist(tId);
                    foreach (var rm in trooms)
                    {
                        if (!targetHotelRooms.Any(p => p.RecId == rm.RecId))
                            targetHotelRooms.Add(rm);
                    }

                    // Source room types are fetched through client only when shotel has none. The
                    // result is kept on shotel, so the next call skips the request.
                    if (shotel.HotelRoomTypes == null || shotel.HotelRoomTypes.Count() == 0)
                    {
                        shotel.HotelRoomTypes = client.GetHotelRoomTypelist(shotel.RecId);
                    }

                    foreach (var crt in sc.ContractRoomTypes)
                    {
                        // Any exception inside this block, for example a room type missing from
                        // shotel.HotelRoomTypes, skips only that room type.
                        try
                        {
                            if (!matches.Any(p => p.MatchType == MatchType.HotelRoomType && p.SourceId == crt.HotelRoomTypeId))
                            {

                                // A match stored earlier for this source room type is reused as
                                // is, which keeps choices made before.
                                if (definitionMatches.Any(p => p.MatchType == MatchType.HotelRoomType && p.SourceId == crt.HotelRoomTypeId))
                                {
                                    matches.Add(definitionMatches.Where(p => p.MatchType == MatchType.HotelRoomType && p.SourceId == crt.HotelRoomTypeId).FirstOrDefault());
                                }
                                else
                                {
                                    DefinitionMatch match = new DefinitionMatch();
                                    match.SourceId = crt.HotelRoomTypeId.GetValueOrDefault();
                                    match.MatchType = MatchType.HotelRoomType;
                                    // MatchingParentId ties the room match to the target hotel,
                                    // which limits the target room choices to that hotel.
                                    match.MatchingParentId = thotel.RecId;

                                    var sRoom = shotel.HotelRoomTypes.Where(p => p.RecId == match.SourceId).FirstOrDefault();

                                    match.SourceText = sRoom.Remark.Trim();

                                    // The exact lookup compares the untrimmed Remark, while the
                                    // cross lookup below uses the trimmed SourceText. A source
                                    // remark "DBL " therefore needs a target remark "DBL " here,
                                    // but a cross code "DBL" there.
                                    var tRoom = targetHotelRooms.Where(p => p.Remark == sRoom.Remark && p.HotelId == thotel.RecId).FirstOrDefault();
                                    if (tRoom == null)
                                    {
                                        // Cross room entries are keyed by operator room code and
                                        // by OperatorGroupId, which is compared with the target
                                        // hotel id.
                                        var cr = crossDefinition.CrossRoomTypeList.Where(p => p.OperatorRoomCode == match.SourceText && p.OperatorGroupId == thotel.RecId).FirstOrDefault();
                                        if (cr != null)
                                        {
                                            tRoom = targetHotelRooms.Where(p => p.RecId == cr.HotelRoomTypeRecId && p.HotelId == thotel.RecId).FirstOrDefault();
                                            // MatchingId is taken directly from the cross entry
                                            // and does not require that room to be in
                                            // targetHotelRooms.
                                            match.MatchingId = cr.HotelRoomTypeRecId;
                                            match.MatchedAlready = true;
                                        }
                                    }
                                    else
                                    {
                                        match.MatchingId = tRoom.RecId;
                                        match.MatchedAlready = true;
                                    }

                                    // When neither lookup succeeds, MatchingId and MatchedAlready
                                    // are left unset and the user must pick a room in the grid.
                                    // Adding the match to definitionMatches lets the check at the
                                    // reuse branch find it on later calls.
                                    definitionMatches.Add(match);
                                    // No earlier entry existed for this source id, so this query
                                    // returns the match just added.
                                    matches.Add(definitionMatches.Where(p => p.MatchType == MatchType.HotelRoomType && p.SourceId == crt.HotelRoomTypeId).FirstOrDefault());

                                }

                            }
                        }
                        catch { }
                    }
                }

                // Boards follow the same reuse-or-create steps as room types, but they are matched
                // against the global BelteTixMain.BoardList and carry no parent hotel.
                foreach (var crt in sc.BoardCosts)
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
                                match.SourceId = crt.BoardId.GetValueOrDefault();
                                match.MatchType = MatchType.Board;

                                var sbrd = sourceDefinition.Boards.Where(p => p.RecId == match.SourceId).FirstOrDefault();

                                match.SourceText = sbrd.Remark.Trim();

                                var tRoom = BelteTixMain.BoardList.Where(p => p.Remark == sbrd.Remark).FirstOrDefault();
                                if (tRoom == null)
                                {
                                    // Cross boards are looked up by operator board code only,
                                    // using the trimmed source remark.
                                    var cr = crossDefinition.CrossBoardList.Where(p => p.OperatorBoardCode == match.SourceText).FirstOrDefault();
                                    if (cr != null)
                                    {
                                        tRoom = BelteTixMain.BoardList.Where(p => p.RecId == cr.BoardRecId).FirstOrDefault();
                                        // Unlike room types, a board is marked as matched only
                                        // when the cross entry's BoardRecId exists in BoardList.
                                        if (tRoom != null)
                                        {
                                            match.MatchingId = tRoom.RecId;
                                            match.MatchedAlready = true;
                                        }
                                    }
                                }
                                else
                                {
                                    match.MatchingId = tRoom.RecId;
                                    match.MatchedAlready = true;
                                }

                                definitionMatches.Add(match);
                                matches.Add(definitionMatches.Where(p => p.MatchType == MatchType.Board && p.SourceId == crt.BoardId).FirstOrDefault());
                            }

                        }
                    }
                    catch { }
                }

                // The room match grid is enabled only when no listed hotel match still has
                // MatchingId 0, because room targets depend on the target hotel.
                gc_RoomMatch.Enabled = false;
                if(!matches.Any(p=>p.MatchType == MatchType.Hotel && p.MatchingId == 0))
                {
                    gc_RoomMatch.Enabled = true;
                }

                // Each binding source gets a new filtered list, so adding to matches later does
                // not change what a grid shows until this method runs again.
                bs_BoardMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Board).ToList();
                bs_HotelMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Hotel).ToList();
                bs_CurrencyMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Currency).ToList();
                bs_SeasonMatch.DataSource = matches.Where(p => p.MatchType == MatchType.Season).ToList();
                bs_RoomTypeMatch.DataSource = matches.Where(p => p.MatchType == MatchType.HotelRoomType).ToList();


            }
            else
            {
                // With no contract selected, the same hotel check runs across all of
                // definitionMatches.
                gc_RoomMatch.Enabled = false;
                if (!definitionMatches.Any(p => p.MatchType == MatchType.Hotel && p.MatchingId == 0))
                {
                    gc_RoomMatch.Enabled = true;
                }

                bs_BoardMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Board).ToList();
                bs_HotelMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Hotel).ToList();
                bs_CurrencyMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Currency).ToList();
                bs_SeasonMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.Season).ToList();
                bs_RoomTypeMatch.DataSource = definitionMatches.Where(p => p.MatchType == MatchType.HotelRoomType).ToList();
            }

            // targetHotelRooms serves as the room choice list for every matched hotel. The
            // MatchingParentId on each match is what separates the hotels.
            bs_HotelRoomType.DataSource = targetHotelRooms;

            // The refresh lets the grid pick up the new lists and the enabled state together.
            gc_RoomMatch.RefreshDataSource();
        }
        /// <summary>
        /// Looks up the integration user by RecId in BelteTixMain.IntegrationUsers and reads its
        /// settings. Only the first operator permission is used.
        /// </summary>
        void SetIntegrationUser(int RecId)
        {
            integrationUser = BelteTixMain.IntegrationUsers.Where(p => p.RecId == RecId).FirstOrDefault();
            // config holds the user's service configuration named "Renlator", or null if the user
            // has none.
            config = integrationUser.IntegrationServiceConfigs.Where(p => p.Name == "Renlator").FirstOrDefault();

            // With no operator permission the access throws, and the catch leaves operatorId
            // at 0.
            operatorId = 0;
            try
            {
                operatorId = integrationUser.IntegrationOperatorPermissions.FirstOrDefault().OperatorId.GetValueOrDefault();
            }
            catch (Exception)
            {

            }

            // sb_Login is enabled only when the selected user has an operator.
            if (operatorId == 0)
            {
                sb_Login.Enabled = false;
                // The message text is passed through BelteTixMain.kelimeKontrol together with the
                // form's Name before it is shown.
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Entegrasyon Kullanıcısı Operatör tanımı eksik", false));
            }
            else
                sb_Login.Enabled = true;
        }
    }
}
