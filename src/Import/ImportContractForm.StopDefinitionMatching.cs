/*
 * Builds the stop-sale import view for the form. GetStops loads the operator's cross definition
 * and the pending stop sales, fetches each stop's detail record, and hands them to
 * MatchStopDefinitions when a source definition is present. MatchStopDefinitions resolves each
 * source hotel, board and room type used by those stops to a local record, first by name and then
 * through the cross-definition codes. It collects the results in definitionMatches and then marks
 * each stop sale as ready or not. Both methods share the form fields newStopSales,
 * sourceStopSales, definitionMatches, targetHotelRooms and crossDefinition, and wrap their work in
 * a wait form.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// With deleted set, the current newStopSales list is kept instead of being fetched again,
        /// and sourceStopSales is reused when it already holds items. Without it, both lists are
        /// rebuilt from the service.
        /// </summary>
        void GetStops(bool deleted = false)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();
            stopActive = true;
            // Takes the first cross definition returned for operatorId. The null checks below
            // replace each missing list with an empty one, so later lookups such as
            // CrossHotelOperatorList.Where do not run on null.
            crossDefinition = BelteTixMain.rClient.GetCrossDefList(0, operatorId, 0, 0).FirstOrDefault();
            if (crossDefinition.CrossRegionList == null) crossDefinition.CrossRegionList = new List<CrossRegion>();
            if (crossDefinition.CrossHotelOperatorList == null) crossDefinition.CrossHotelOperatorList = new List<CrossHotelOperator>();
            if (crossDefinition.CrossRoomTypeList == null) crossDefinition.CrossRoomTypeList = new List<CrossRoomType>();
            if (crossDefinition.CrossSeasonList == null) crossDefinition.CrossSeasonList = new List<CrossSeason>();
            if (crossDefinition.CrossCurrencyList == null) crossDefinition.CrossCurrencyList = new List<CrossCurrency>();
            if (crossDefinition.CrossGuideList == null) crossDefinition.CrossGuideList = new List<CrossGuide>();
            if (crossDefinition.CrossTourList == null) crossDefinition.CrossTourList = new List<CrossTour>();
            if (crossDefinition.CrossBoardList == null) crossDefinition.CrossBoardList = new List<CrossBoard>();

            if (!deleted)
            {
                newStopSales = new List<StopSaleInfo>();
                sourceStopSales = new List<ResStopSale>();
                // Asks for active stop sales of the logged-in operator in record statuses 0 and 1,
                // with HotelId left at 0.
                StopSaleRequest s = new StopSaleRequest();
                s.HotelId = 0;
                s.isActive = true;
                s.OperatorId = loginResponse.RecId;
                s.SendStatus = PacketSendStatus.UseOld;
                s.RecordStatus = new List<byte>() { 0, 1 };
                newStopSales = client.GetStopSaleListImport(s);
                // GroupRemark is cleared so the match step can append category labels to it from
                // an empty start.
                newStopSales.ForEach(p => p.GroupRemark = "");
            }
            if (newStopSales.Any())
            {
                if (!deleted)
                {
                    GetDefinitions();
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                }
                // Detail records are fetched only when none are cached, so a call with deleted set
                // reuses the records from the previous load.
                if (sourceStopSales == null || !sourceStopSales.Any())
                {
                    sourceStopSales = new List<ResStopSale>();
                    foreach (StopSaleInfo item in newStopSales)
                    {
                        // SourceId is the stop's own RecId when that id is in stopSourceIds, and 0
                        // otherwise. For example, RecId 42 listed in stopSourceIds gives SourceId
                        // 42.
                        item.SourceId = 0;
                        if (stopSourceIds.Contains(item.RecId))
                            item.SourceId = item.RecId;

                        // Makes one service call per stop sale. The detail record carries the
                        // hotel, room and board ids that MatchStopDefinitions resolves.
                        ResStopSale st = client.GetStopSale(item.RecId);
                        sourceStopSales.Add(st);
                    }
                }
                // Matching runs only when a source definition is loaded. MonitorStopMatches is
                // called only if at least one match was produced.
                if (sourceDefinition != null)
                {
                    MatchStopDefinitions();
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                    if (definitionMatches.Any())
                        MonitorStopMatches();
                }
            }
            else
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yeni Stop bulunamadı"));
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
            // Binding happens on both branches, including the one with no stops, so the grid
            // reflects the current newStopSales.
            bs_StopSaleSource.DataSource = newStopSales;
            gc_StopSale.RefreshDataSource();
        }
        void MatchStopDefinitions()
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();
            try
            {
                // Rebuilt on every call. Entries stay unique per MatchType and SourceId because
                // each kind checks the list before adding.
                definitionMatches = new List<DefinitionMatch>();

                newStopSales.ForEach(p => p.OnlineStatus = 0);
                foreach (ResStopSale stop in sourceStopSales)
                {
                    // Hotels are resolved first by comparing the untrimmed source name with
                    // hotelList, then by the trimmed name against OperatorHotelCode. When a cross
                    // record is found, its RecId is kept on the match even if its HotelRecId finds
                    // no local hotel; in that case MatchingId stays unset and MatchedAlready stays
                    // false.
                    if (!definitionMatches.Any(p => p.MatchType == MatchType.Hotel && p.SourceId == stop.HotelId))
                    {
                        DefinitionMatch match = new DefinitionMatch();
                        match.SourceId = stop.HotelId.GetValueOrDefault();
                        match.MatchType = MatchType.Hotel;
                        Hotel sHotel = sourceDefinition.Hotels.Where(p => p.RecId == match.SourceId).FirstOrDefault();
                        match.SourceText = sHotel.HotelName.Trim();

                        Hotel exist = BelteTixMain.hotelList.Where(p => p.HotelName == sHotel.HotelName).FirstOrDefault();
                        if (exist == null)
                        {
                            CrossHotelOperator cr = crossDefinition.CrossHotelOperatorList.Where(p => p.OperatorHotelCode == match.SourceText).FirstOrDefault();
                            if (cr != null)
                            {
                                exist = BelteTixMain.hotelList.Where(p => p.RecId == cr.HotelRecId).FirstOrDefault();
                                if (exist != null)
                                {
                                    match.MatchingId = exist.RecId;
                                    match.MatchedAlready = true;
                                }
                                match.RecId = cr.RecId;
                            }
                        }
                        else
                        {
                            match.MatchingId = exist.RecId;
                            match.MatchedAlready = true;
                        }

                        definitionMatches.Add(match);
                    }
                    // Every board id of the stop is resolved in the same order: exact Remark
                    // against BoardList, then the trimmed remark against OperatorBoardCode in the
                    // cross definition.
                    foreach (StopSaleBoard brd in stop.StopSaleBoards)
                    {
                        if (!definitionMatches.Any(p => p.MatchType == MatchType.Board && p.SourceId == brd.BoardId))
                        {
                            DefinitionMatch match = new DefinitionMatch();
                            match.SourceId = brd.BoardId;
                            match.MatchType = MatchType.Board;
                            Board sHotel = sourceDefinition.Boards.Where(p => p.RecId == match.SourceId).FirstOrDefault();
                            match.SourceText = sHotel.Remark.Trim();

                            Board exist = BelteTixMain.BoardList.Where(p => p.Remark == sHotel.Remark).FirstOrDefault();
                            if (exist == null)
                            {
                                CrossBoard cr = crossDefinition.CrossBoardList.Where(p => p.OperatorBoardCode == match.SourceText).FirstOrDefault();
                                if (cr != null)
                                {
                                    exist = BelteTixMain.BoardList.Where(p => p.RecId == cr.BoardRecId).FirstOrDefault();
                                    if (exist != null)
                                    {
                                        match.MatchingId = exist.RecId;
                                        match.MatchedAlready = true;
                                    }
                                    match.RecId = cr.RecId;
                                }
                            }
                            else
                            {
                                match.MatchingId = exist.RecId;
                                match.MatchedAlready = true;
                            }
                            definitionMatches.Add(match);
                        }
                    }

                    // Room types are matched only for stops whose hotel resolved to a local id
                    // above 0, because both the target room list and the cross lookup are keyed by
                    // that local hotel id.
                    if (definitionMatches.Any(p => p.MatchType == MatchType.Hotel && p.SourceId == stop.HotelId && p.MatchingId > 0))
                    {
                        Hotel shotel = sourceDefinition.Hotels.Where(p => p.RecId == stop.HotelId).FirstOrDefault();
                        int id = definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == shotel.RecId).Select(s => s.MatchingId).FirstOrDefault();
                        Hotel thotel = BelteTixMain.hotelList.Where(p => p.RecId == id).FirstOrDefault();
                        // Target room types are fetched once per local hotel and accumulated in
                        // targetHotelRooms, which is later bound to bs_HotelRoomType.
                        if (!targetHotelRooms.Any(p => p.HotelId == id))
                            targetHotelRooms.AddRange(BelteTixMain.rClient.GetHotelRoomTypelist(id));

                        // Source room types are loaded when the list is null or empty.
                        if (shotel.HotelRoomTypes == null || shotel.HotelRoomTypes.Count() == 0)
                            shotel.HotelRoomTypes = client.GetHotelRoomTypelist(shotel.RecId);
                        foreach (StopSaleRoom room in stop.StopSaleRooms)
                        {
                            // Keeps one entry per source room type id. MatchingParentId records
                            // the local hotel used for the lookup.
                            if (!definitionMatches.Any(p => p.MatchType == MatchType.RoomType && p.SourceId == room.RoomTypeId))
                            {
                                DefinitionMatch match = new DefinitionMatch();
                                match.SourceId = room.RoomTypeId.GetValueOrDefault();
                                match.MatchType = MatchType.RoomType;
                                match.MatchingParentId = thotel.RecId;

                                HotelRoomType sRoom = shotel.HotelRoomTypes.Where(p => p.RecId == match.SourceId).FirstOrDefault();
                                match.SourceText = sRoom.Remark.Trim();

                                // An exact Remark match within the same local hotel is used first.
                                // Otherwise, a cross room record whose OperatorRoomCode equals the
                                // trimmed remark and whose OperatorGroupId equals the local hotel
                                // id supplies MatchingId directly from its HotelRoomTypeRecId.
                                HotelRoomType exist = targetHotelRooms.Where(p => p.Remark == sRoom.Remark && p.HotelId == thotel.RecId).FirstOrDefault();
                                if (exist == null)
                                {
                                    CrossRoomType cr = crossDefinition.CrossRoomTypeList.Where(p => p.OperatorRoomCode == match.SourceText && p.OperatorGroupId == thotel.RecId).FirstOrDefault();
                                    if (cr != null)
                                    {
                                        exist = targetHotelRooms.Where(p => p.RecId == cr.HotelRoomTypeRecId && p.HotelId == thotel.RecId).FirstOrDefault();
                                        match.MatchingId = cr.HotelRoomTypeRecId;
                                        match.MatchedAlready = true;
                                        match.RecId = cr.RecId;
                                    }
                                }
                                else
                                {
                                    match.MatchingId = exist.RecId;
                                    match.MatchedAlready = true;
                                }
                                definitionMatches.Add(match);
                            }
                        }
                    }
                }
                bs_HotelRoomType.DataSource = targetHotelRooms;
                // Each stop starts at IntegrationStatus 1 and drops to 0 when its hotel, any room
                // type or any board lacks a match with MatchingId above 0. Each category adds its
                // label at most once, because the loops break on the first miss.
                foreach (ResStopSale cnt in sourceStopSales)
                {
                    StopSaleInfo ci = newStopSales.Where(p => p.RecId == cnt.RecId).FirstOrDefault();
                    ci.IntegrationStatus = 1;
                    ci.GroupRemark = "";
                    DefinitionMatch m = definitionMatches.Where(x => x.MatchType == MatchType.Hotel && x.SourceId == cnt.HotelId && x.MatchingId > 0).FirstOrDefault();
                    if (m == null)
                    {
                        ci.IntegrationStatus = 0;
                        ci.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Otel Çaprazlama") + "-";
                    }
                    // Example: a matched hotel with one unmatched room and two unmatched boards
                    // ends with status 0, and the remark holds the room label then the board
                    // label, each followed by a dash.
                    foreach (StopSaleRoom room in cnt.StopSaleRooms)
                    {
                        DefinitionMatch tm = definitionMatches.Where(x => x.MatchType == MatchType.RoomType && x.SourceId == room.RoomTypeId && x.MatchingId > 0).FirstOrDefault();
                        if (tm == null)
                        {
                            ci.IntegrationStatus = 0;
                            ci.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Oda Çaprazlama") + "-";
                            break;
                        }
                    }
                    foreach (StopSaleBoard room in cnt.StopSaleBoards)
                    {
                        DefinitionMatch tm = definitionMatches.Where(x => x.MatchType == MatchType.Board && x.SourceId == room.BoardId && x.MatchingId > 0).FirstOrDefault();
                        if (tm == null)
                        {
                            ci.IntegrationStatus = 0;
                            ci.GroupRemark += BelteTixMain.kelimeKontrol(Name, "Pansiyon Çaprazlama") + "-";
                            break;
                        }
                    }
                }
                bs_StopSaleSource.DataSource = newStopSales;
                // The definition tab is enabled only when matching finishes without an exception.
                xtb_Definition.PageEnabled = true;
            }
            catch (Exception ex)
            {
                // On an exception the wait form is closed and the message shows the stack trace.
                // definitionMatches keeps whatever entries were added before the failure, and the
                // definition tab is not enabled.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tanımlar eşleştirilirken hata alındı") + "\r\n" + ex.StackTrace);
            }
            // Closes the wait form after a successful pass; after the catch it is already closed,
            // so the visibility check skips it.
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();

        }
    }
}
