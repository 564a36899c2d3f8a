/*
 * Checks the user's hotel and room-type matches, saves new hotel cross-references to the server,
 * then tries to match each source room type to a target room type on its own and marks each
 * contract as ready or not. With no contract selected (contractId 0) every source contract is
 * processed against definitionMatches. With one contract selected, the checks and hotel
 * cross-references read matches, only that contract's rooms are matched, and MonitorMatches runs
 * afterwards. Both paths fill targetHotelRooms, a cache of target room types per hotel, and bind
 * it to the room grid. A final pass over sourceContracts sets IntegrationStatus and GroupRemark on
 * the matching newContracts entries.
 */
using HtmlAgilityPack;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.Samo.Data;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel.Security;
using System.Web;
using System.Web.Services.Description;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using Newtonsoft.Json;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        private void EnableRoomMatch()
        {
            // Posts the cell being edited and pushes it into the bound match object, so a hotel
            // just picked in the grid is counted by the checks below.
            gcv_HotelMatch.CloseEditor();
            bs_HotelMatch.EndEdit();
            if (contractId == 0)
            {
                // A hotel match with MatchingId 0 has no target hotel chosen; stopping here means
                // nothing is sent to the server and the room grid stays as it was.
                if (definitionMatches.Where(p => p.MatchType == MatchType.Otel).ToList().Any(p => p.MatchingId == 0))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel Çaprazlamalarında eksikler var"));
                    return;
                }
                var roommatches = definitionMatches.Where(p => p.MatchType == MatchType.OdaTipi && p.MatchingId > 0).ToList();
                foreach (var match in roommatches)
                {
                    // Rejects two source room types pointing at the same target room type, across
                    // all hotels. For example, MatchingIds 15, 15 and 22 stop at the first 15,
                    // which counts 2. The cost grows with the square of the match count.
                    if (roommatches.Where(p => p.MatchingId == match.MatchingId).Count() > 1)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mükerrer oda tipi seçilmiş"));
                        return;
                    }
                }
                // The wait form is opened only if it is not already showing, and the finally block
                // closes it, so an exception in the server calls still removes it.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                try
                {
                List<CrossHotelOperator> crosshotels = new List<CrossHotelOperator>();
                // Only hotel matches not yet saved become new cross-references. The flag is set
                // once the server has stored them, so running this again does not send the same
                // hotel twice.
                var newHotelMatches = definitionMatches.Where(p => p.MatchType == MatchType.Otel && !p.MatchedAlready).ToList();
                foreach (var match in newHotelMatches)
                {
                    CrossHotelOperator ch = new CrossHotelOperator();
                    // The cross-reference is valid from yesterday until a fixed far-off date, for
                    // both stay and sales.
                    ch.BeginDate = DateTime.Today.AddDays(-1);
                    ch.EndDate = new DateTime(2099, 1, 1);
                    ch.SalesBegin = DateTime.Today.AddDays(-1);
                    ch.SalesEnd = new DateTime(2099, 1, 1);
                    ch.HotelRecId = match.MatchingId;
                    ch.OperatorRecId = operatorId;
                    // The operator's own hotel text is stored as the code, tying it to the chosen
                    // target hotel and this operator.
                    ch.OperatorHotelCode = match.SourceText;
                    ch.CrossType = 0;
                    // Takes the MatchingId of the first season match, or 0 when there is no season
                    // match.
                    ch.Season = definitionMatches.Where(p => p.MatchType == MatchType.Sezon).Select(s => s.MatchingId).FirstOrDefault();
                    ch.State = State.New;
                    crosshotels.Add(ch);
                }
                // Called even when the list is empty. If the call fails, the flags stay false and
                // the same hotels are sent again on the next run.
                var rResponse = BelteTixMain.rClient.UpdateCrossHotelList(crosshotels);
                if (rResponse.ErrorType == ErrorType.Success)
                    newHotelMatches.ForEach(m => m.MatchedAlready = true);
                foreach (var contract in sourceContracts)
                {
                    // Resolves the source hotel and then its target hotel through the hotel match.
                    // After the check above, each hotel match has a nonzero MatchingId.
                    var shotel = sourceDefinition.Hotels.Where(p => p.RecId == contract.HotelId).FirstOrDefault();
                    int thotelid = definitionMatches.Where(p => p.MatchType == MatchType.Otel && p.SourceId == shotel.RecId).Select(s => s.MatchingId).FirstOrDefault();
                    var thotel = BelteTixMain.hotelList.Where(p => p.RecId == thotelid).FirstOrDefault();
                    // Target room types are fetched once per target hotel. Later contracts for the
                    // same hotel reuse the cached rows, and the grid lookup is bound to them.
                    if (!targetHotelRooms.Any(p => p.HotelId == thotelid))
                    {
                        targetHotelRooms.AddRange(BelteTixMain.rClient.GetHotelRoomTypelist(thotelid));

                    }
                    // Source room types are loaded from the source client only when the hotel has
                    // none loaded yet, so the remark lookup below has rows to search.
                    if (shotel.HotelRoomTypes == null || shotel.HotelRoomTypes.Count() == 0)
                    {
                        shotel.HotelRoomTypes = client.GetHotelRoomTypelist(shotel.RecId);
                    }
                    foreach (var room in contract.ContractRoomTypes)
                    {
                        // Room types that already have a nonzero match are skipped, so choices
                        // made by hand are never overwritten.
                        if (!definitionMatches.Any(p => p.MatchType == MatchType.OdaTipi && p.SourceId == room.HotelRoomTypeId && p.MatchingId > 0))
                        {
                            // An existing entry with MatchingId 0 is reused rather than
                            // duplicated. newmatch records whether the entry still has to be added
                            // at the end.
                            var match = definitionMatches.Where(p => p.MatchType == MatchType.OdaTipi && p.SourceId == room.HotelRoomTypeId).FirstOrDefault();
                            bool newmatch = false;
                            if (match == null)
                            {
                                match = new DefinitionMatch();
                                newmatch = true;
                            }
                            // A room with no HotelRoomTypeId becomes SourceId 0.
                            match.SourceId = room.HotelRoomTypeId ?? 0;
                            match.MatchType = MatchType.OdaTipi;
                            match.MatchingParentId = thotel.RecId;

                            var sRoom = shotel.HotelRoomTypes.Where(p => p.RecId == match.SourceId).FirstOrDefault();
                            match.SourceText = sRoom.Remark.Trim();
                            // First try: a target room of the same hotel whose Remark equals the
                            // source Remark exactly. The source text is not trimmed for this
                            // comparison, so "Deluxe " does not match "Deluxe".
                            var tRoom = targetHotelRooms.Where(p => p.Remark == sRoom.Remark && p.HotelId == thotel.RecId).FirstOrDefault();
                            if (tRoom == null)
                            {
                                // Second try: a saved cross room type whose operator code equals
                                // the trimmed source text and whose group id is the target hotel.
                                // If both tries fail, MatchingId keeps its previous value (0 for a
                                // new entry) and the user picks the room in the grid.
                                var crossRoom = crossDefinition.CrossRoomTypeList.Where(p => p.OperatorRoomCode == match.SourceText && p.OperatorGroupId == thotel.RecId).FirstOrDefault();
                                if (crossRoom != null)
                                {
                                    tRoom = targetHotelRooms.Where(p => p.RecId == crossRoom.HotelRoomTypeRecId && p.HotelId == thotel.RecId).FirstOrDefault();
                                    match.MatchingId = crossRoom.HotelRoomTypeRecId;
                                    match.MatchedAlready = true;
                                }
                            }
                            else
                            {
                                // An automatic match is flagged MatchedAlready, which keeps it out
                                // of the duplicate check on the single-contract path.
                                match.MatchingId = tRoom.RecId;
                                match.MatchedAlready = true;
                            }
                            if (newmatch)
                            {
                                definitionMatches.Add(match);
                            }
                        }
                    }
                }
                // Rebinds the grid to the shared cache and enables it, so the user can fix rooms
                // that could not be matched automatically.
                bs_HotelRoomType.DataSource = targetHotelRooms;
                gc_RoomMatch.RefreshDataSource();
                gc_RoomMatch.Enabled = true;
                }
                finally
                {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                }
            }
            else
            {
                // Single-contract path: the hotel check and the new cross-references read matches,
                // but the season, hotel lookups and room entries below read and write
                // definitionMatches.
                if (matches.Where(p => p.MatchType == MatchType.Otel).ToList().Any(p => p.MatchingId == 0))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel Çaprazlamalarında eksikler var"));
                    return;
                }
                // Only room matches not yet saved and with a chosen target are checked for
                // duplicates here. Automatic matches and saved ones are left out.
                var roommatches = matches.Where(p => p.MatchType == MatchType.OdaTipi && p.MatchedAlready == false && p.MatchingId > 0).ToList();
                foreach (var match in roommatches)
                {
                    if (roommatches.Where(p => p.MatchingId == match.MatchingId).Count() > 1)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mükerrer oda tipi seçilmiş"));
                        return;
                    }
                }
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                try
                {
                List<CrossHotelOperator> crosshotels = new List<CrossHotelOperator>();
                var newHotelMatches = matches.Where(p => p.MatchType == MatchType.Otel && !p.MatchedAlready).ToList();
                foreach (var match in newHotelMatches)
                {
                    CrossHotelOperator ch = new CrossHotelOperator();
                    ch.BeginDate = DateTime.Today.AddDays(-1);
                    ch.EndDate = new DateTime(2099, 1, 1);
                    ch.SalesBegin = DateTime.Today.AddDays(-1);
                    ch.SalesEnd = new DateTime(2099, 1, 1);
                    ch.HotelRecId = match.MatchingId;
                    ch.OperatorRecId = operatorId;
                    ch.OperatorHotelCode = match.SourceText;
                    ch.CrossType = 0;
                    ch.Season = definitionMatches.Where(p => p.MatchType == MatchType.Sezon).Select(s => s.MatchingId).FirstOrDefault();
                    ch.State = State.New;
                    crosshotels.Add(ch);
                }
                var rResponse = BelteTixMain.rClient.UpdateCrossHotelList(crosshotels);
                if (rResponse.ErrorType == ErrorType.Success)
                    newHotelMatches.ForEach(m => m.MatchedAlready = true);
                // Same resolution as the loop above, but only for the contract whose RecId equals
                // contractId.
                var contract = sourceContracts.Where(p => p.RecId == contractId).FirstOrDefault();
                var shotel = sourceDefinition.Hotels.Where(p => p.RecId == contract.HotelId).FirstOrDefault();
                int thotelid = definitionMatches.Where(p => p.MatchType == MatchType.Otel && p.SourceId == shotel.RecId).Select(s => s.MatchingId).FirstOrDefault();
                var thotel = BelteTixMain.hotelList.Where(p => p.RecId == thotelid).FirstOrDefault();
                if (!targetHotelRooms.Any(p => p.HotelId == thotelid))
                {
                    targetHotelRooms.AddRange(BelteTixMain.rClient.GetHotelRoomTypelist(thotelid));

                }
                if (shotel.HotelRoomTypes == null || shotel.HotelRoomTypes.Count() == 0)
                {
                    shotel.HotelRoomTypes = client.GetHotelRoomTypelist(shotel.RecId);
                }
                foreach (var room in contract.ContractRoomTypes)
                {
                    if (!definitionMatches.Any(p => p.MatchType == MatchType.OdaTipi && p.SourceId == room.HotelRoomTypeId && p.MatchingId > 0))
                    {
                        var match = definitionMatches.Where(p => p.MatchType == MatchType.OdaTipi && p.SourceId == room.HotelRoomTypeId).FirstOrDefault();
                        bool newmatch = false;
                        if (match == null)
                        {
                            match = new DefinitionMatch();
                            newmatch = true;
                        }
                        match.SourceId = room.HotelRoomTypeId ?? 0;
                        match.MatchType = MatchType.OdaTipi;
                        match.MatchingParentId = thotel.RecId;

                        var sRoom = shotel.HotelRoomTypes.Where(p => p.RecId == match.SourceId).FirstOrDefault();
                        match.SourceText = sRoom.Remark.Trim();
                        var tRoom = targetHotelRooms.Where(p => p.Remark == sRoom.Remark && p.HotelId == thotel.RecId).FirstOrDefault();
                        if (tRoom == null)
                        {
                            var crossRoom = crossDefinition.CrossRoomTypeList.Where(p => p.OperatorRoomCode == match.SourceText && p.OperatorGroupId == thotel.RecId).FirstOrDefault();
                            if (crossRoom != null)
                            {
                                tRoom = targetHotelRooms.Where(p => p.RecId == crossRoom.HotelRoomTypeRecId && p.HotelId == thotel.RecId).FirstOrDefault();
                                match.MatchingId = crossRoom.HotelRoomTypeRecId;
                                match.MatchedAlready = true;
                            }
                        }
                        else
                        {
                            match.MatchingId = tRoom.RecId;
                            match.MatchedAlready = true;
                        }

                        if (newmatch)
                        {
                            definitionMatches.Add(match);
                        }
                    }
                }
                bs_HotelRoomType.DataSource = targetHotelRooms;
                gc_RoomMatch.RefreshDataSource();
                gc_RoomMatch.Enabled = true;
                }
                finally
                {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                }
                // Runs after the wait form has closed, and only on this path.
                MonitorMatches();
            }
            // Each contract starts as ready (status 1, empty remark) and is dropped to 0 for each
            // missing match. This pass is skipped whenever a check above returned early.
            foreach (var cnt in sourceContracts)
            {
                var contract = newContracts.Where(p => p.RecId == cnt.RecId).FirstOrDefault();
                contract.IntegrationStatus = 1;
                contract.GroupRemark = "";
                // Hotel, season and currency are checked in a chain, so a contract with no hotel
                // match gets only the hotel remark.
                var match1 = definitionMatches.Where(x => x.MatchType == MatchType.Otel && x.SourceId == cnt.HotelId && x.MatchingId > 0).FirstOrDefault();
                if (match1 == null)
                {
                    contract.IntegrationStatus = 0;
                    contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Otel Çaprazlama") + "-";
                }
                else
                {
                    var match2 = definitionMatches.Where(x => x.MatchType == MatchType.Sezon && x.SourceId == cnt.SeasonId && x.MatchingId > 0).FirstOrDefault();
                    if (match2 == null)
                    {
                        contract.IntegrationStatus = 0;
                        contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Sezon Çaprazlama") + "-";
                    }
                    else
                    {
                        var match3 = definitionMatches.Where(x => x.MatchType == MatchType.Doviz && x.SourceId == cnt.CurrencyId && x.MatchingId > 0).FirstOrDefault();
                        if (match3 == null)
                        {
                            contract.IntegrationStatus = 0;
                            contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Döviz Çaprazlama") + "-";
                        }
                        else
                        {
                            // Rooms and boards are both checked, and each adds at most one remark
                            // because of the break. A contract missing one room match and two
                            // board matches ends with status 0 and two dash-ended remarks.
                            foreach (var room in cnt.ContractRoomTypes)
                            {
                                var match4 = definitionMatches.Where(x => x.MatchType == MatchType.OdaTipi && x.SourceId == room.HotelRoomTypeId && x.MatchingId > 0).FirstOrDefault();
                                if (match4 == null)
                                {
                                    contract.IntegrationStatus = 0;
                                    contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Oda Çaprazlama") + "-";
                                    break;
                                }
                            }
                            foreach (var room in cnt.BoardCosts)
                            {
                                var match5 = definitionMatches.Where(x => x.MatchType == MatchType.Pansiyon && x.SourceId == room.BoardId && x.MatchingId > 0).FirstOrDefault();
                                if (match5 == null)
                                {
                                    contract.IntegrationStatus = 0;
                                    contract.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Pansiyon Çaprazlama") + "-";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Redraws the source contract grid so the new statuses and remarks show.
            gc_SourceContract.RefreshDataSource();

        }

    }
}
