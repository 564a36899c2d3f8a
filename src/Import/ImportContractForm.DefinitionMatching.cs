/*
 * Pairs every hotel, board, currency, season and contract room type used by the source contracts
 * with a record in the target system's lists, then marks each imported contract as ready or not.
 * For each source contract it finds the source definition by id and tries an exact name or Remark
 * match against the BelteTixMain lists. If that fails, it falls back to the crossDefinition
 * mapping tables. Room types are matched only once the contract's hotel has a target id, and can
 * be created on the target through rClient. A second pass reads definitionMatches to set
 * IntegrationStatus and GroupRemark on each newContracts entry, and the results are bound to the
 * form.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// Needs sourceContracts, newContracts, sourceDefinition, crossDefinition and
        /// targetHotelRooms to be filled before it is called. Each call replaces definitionMatches
        /// with a new list, so matches from an earlier run are dropped rather than merged.
        /// </summary>
        private void MatchDefinitions()
        {
            // Shows the wait form only when none is already visible, so a caller that opened it
            // keeps the same one.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();

            try
            {
                definitionMatches = new List<DefinitionMatch>();

                // Every imported contract starts at status 0. Only the second pass raises a
                // contract to 1, and only when each of its definitions found a target.
                newContracts.ForEach(p => p.IntegrationStatus = 0);

                foreach (var contract in sourceContracts)
                {

                    #region Otel Çaprazlama

                    // Each source id gets at most one htl entry across all contracts. If two
                    // contracts share a HotelId, the second finds the existing entry and skips
                    // this block.
                    if (!definitionMatches.Any(p => p.MatchType == MatchType.htl && p.SourceId == contract.HotelId))
                    {
                        var current = new DefinitionMatch();
                        current.SourceId = contract.HotelId.GetValueOrDefault();
                        current.MatchType = MatchType.htl;

                        var sHotel = sourceDefinition.Hotels.Where(p => p.RecId == current.SourceId).FirstOrDefault();
                        // SourceText holds the trimmed name, and the cross-definition lookup
                        // compares against it. The direct lookup on the next line compares the
                        // untrimmed name instead.
                        current.SourceText = sHotel.HotelName.Trim();

                        // First attempt: a target hotel whose HotelName is exactly equal, using
                        // C#'s case-sensitive string comparison.
                        var tHotel = BelteTixMain.hotelList.Where(p => p.HotelName == sHotel.HotelName).FirstOrDefault();
                        if (tHotel == null)
                        {
                            // Fallback: a stored mapping whose OperatorHotelCode equals the
                            // trimmed source name, pointing to the target hotel through
                            // HotelRecId.
                            var chop = crossDefinition.CrossHotelOperatorList.Where(p => p.OperatorHotelCode == current.SourceText).FirstOrDefault();
                            if (chop != null)
                            {
                                tHotel = BelteTixMain.hotelList.Where(p => p.RecId == chop.HotelRecId).FirstOrDefault();
                                if (tHotel != null)
                                {
                                    current.MatchingId = tHotel.RecId;
                                    current.MatchedAlready = true;
                                }
                                // The mapping row's RecId is kept even when its HotelRecId has no
                                // hotel in hotelList. In that case MatchingId stays unset while
                                // RecId still identifies the mapping row.
                                current.RecId = chop.RecId;
                            }
                        }
                        else
                        {
                            current.MatchingId = tHotel.RecId;
                            current.MatchedAlready = true;
                        }

                        // Entries are added whether they matched or not. The second pass treats
                        // any entry without a MatchingId above zero as unmatched.
                        definitionMatches.Add(current);
                    }
                    #endregion

                    #region Pansiyon Çaprazlama

                    // Boards come from each contract's BoardCosts, so one contract can add several
                    // brd entries. The lookup order is the same as for hotels: Remark equality
                    // first, then CrossBoardList by OperatorBoardCode, mapped through BoardRecId.
                    foreach (var brd in contract.BoardCosts)
                    {
                        if (!definitionMatches.Any(p => p.MatchType == MatchType.brd && p.SourceId == brd.BoardId))
                        {
                            var current = new DefinitionMatch();
                            current.SourceId = brd.BoardId.GetValueOrDefault();
                            current.MatchType = MatchType.brd;

                            var sHotel = sourceDefinition.Boards.Where(p => p.RecId == current.SourceId).FirstOrDefault();
                            current.SourceText = sHotel.Remark.Trim();

                            var tHotel = BelteTixMain.BoardList.Where(p => p.Remark == sHotel.Remark).FirstOrDefault();
                            if (tHotel == null)
                            {
                                var cbrd = crossDefinition.CrossBoardList.Where(p => p.OperatorBoardCode == current.SourceText).FirstOrDefault();
                                if (cbrd != null)
                                {
                                    tHotel = BelteTixMain.BoardList.Where(p => p.RecId == cbrd.BoardRecId).FirstOrDefault();
                                    if (tHotel != null)
                                    {
                                        current.MatchingId = tHotel.RecId;
                                        current.MatchedAlready = true;
                                    }
                                    current.RecId = cbrd.RecId;
                                }
                            }
                            else
                            {
                                current.MatchingId = tHotel.RecId;
                                current.MatchedAlready = true;
                            }
                            definitionMatches.Add(current);
                        }
                    }


                    #endregion

                    #region Döviz Çaprazlama

                    // Currencies follow the same order. First an exact CurrencyName match, then a
                    // CrossCurrencyList row whose CurrencyName equals the trimmed source name,
                    // mapped through its CurrencyId.
                    if (!definitionMatches.Any(p => p.MatchType == MatchType.cur && p.SourceId == contract.CurrencyId))
                    {
                        var current = new DefinitionMatch();
                        current.SourceId = contract.CurrencyId.GetValueOrDefault();
                        current.MatchType = MatchType.cur;

                        var sHotel = sourceDefinition.CurrencyList.Where(p => p.RecId == current.SourceId).FirstOrDefault();
                        current.SourceText = sHotel.CurrencyName.Trim();

                        var tHotel = BelteTixMain.currencyList.Where(p => p.CurrencyName == sHotel.CurrencyName).FirstOrDefault();
                        if (tHotel == null)
                        {
                            var crcy = crossDefinition.CrossCurrencyList.Where(p => p.CurrencyName == current.SourceText).FirstOrDefault();
                            if (crcy != null)
                            {
                                tHotel = BelteTixMain.currencyList.Where(p => p.RecId == crcy.CurrencyId).FirstOrDefault();
                                current.MatchingId = tHotel.RecId;
                                current.MatchedAlready = true;
                                current.RecId = crcy.RecId;
                            }
                        }
                        else
                        {
                            current.MatchingId = tHotel.RecId;
                            current.MatchedAlready = true;
                        }
                        definitionMatches.Add(current);
                    }

                    #endregion

                    #region Sezon Çaprazlama

                    // Seasons match on Remark first, then through a CrossSeasonList row whose
                    // OperatorSeason equals the trimmed source Remark, mapped through SeasonId.
                    if (!definitionMatches.Any(p => p.MatchType == MatchType.Sea && p.SourceId == contract.SeasonId))
                    {
                        var current = new DefinitionMatch();
                        current.SourceId = contract.SeasonId.GetValueOrDefault();
                        current.MatchType = MatchType.Sea;

                        var sHotel = sourceDefinition.Seasons.Where(p => p.RecId == current.SourceId).FirstOrDefault();
                        current.SourceText = sHotel.Remark.Trim();

                        var tHotel = BelteTixMain.SeasonList.Where(p => p.Remark == sHotel.Remark).FirstOrDefault();
                        if (tHotel == null)
                        {
                            var csea = crossDefinition.CrossSeasonList.Where(p => p.OperatorSeason == current.SourceText).FirstOrDefault();
                            if (csea != null)
                            {
                                tHotel = BelteTixMain.SeasonList.Where(p => p.RecId == csea.SeasonId).FirstOrDefault();
                                current.MatchingId = tHotel.RecId;
                                current.MatchedAlready = true;
                                current.RecId = csea.RecId;
                            }
                        }
                        else
                        {
                            current.MatchingId = tHotel.RecId;
                            current.MatchedAlready = true;
                        }
                        definitionMatches.Add(current);
                    }
                    #endregion

                    #region Oda Çaprazlama

                    // Rooms are only processed when this contract's hotel already has a target id.
                    // Each room match records that hotel as MatchingParentId, and the target
                    // search is limited to its rooms.
                    if (definitionMatches.Any(p => p.MatchType == MatchType.htl && p.SourceId == contract.HotelId && p.MatchingId > 0))
                    {
                        Hotel shotel = sourceDefinition.Hotels.Where(p => p.RecId == contract.HotelId).FirstOrDefault();
                        // Reads the target id back from the htl entry. For example, source hotel
                        // 12 matched to target hotel 340 gives hotelRecId 340 and thotel set to
                        // that hotel.
                        int hotelRecId = definitionMatches.Where(p => p.MatchType == MatchType.htl && p.SourceId == shotel.RecId).Select(s => s.MatchingId).FirstOrDefault();
                        Hotel thotel = BelteTixMain.hotelList.Where(p => p.RecId == hotelRecId).FirstOrDefault();


                        // Target room types are fetched from the service only the first time a
                        // target hotel is seen. They are cached in targetHotelRooms, which is
                        // later bound to bs_HotelRoomType.
                        if (!targetHotelRooms.Any(p => p.HotelId == hotelRecId))
                        {
                            targetHotelRooms.AddRange(BelteTixMain.rClient.GetHotelRoomTypelist(hotelRecId));
                        }

                        // Source room types are loaded through client only when the source hotel
                        // has none. They are stored on the source Hotel object, so later contracts
                        // for the same hotel reuse them.
                        if (shotel.HotelRoomTypes == null || shotel.HotelRoomTypes.Count() == 0)
                        {
                            shotel.HotelRoomTypes = client.GetHotelRoomTypelist(shotel.RecId);
                        }

                        foreach (var room in contract.ContractRoomTypes)
                        {
                            // The duplicate check keys only on the source HotelRoomTypeId, so a
                            // room type seen in an earlier contract is not matched again.
                            if (!definitionMatches.Any(p => p.MatchType == MatchType.hrt && p.SourceId == room.HotelRoomTypeId))
                            {
                                var current = new DefinitionMatch();
                                current.SourceId = room.HotelRoomTypeId.GetValueOrDefault();
                                current.MatchType = MatchType.hrt;
                                current.MatchingParentId = thotel.RecId;

                                var sRoom = shotel.HotelRoomTypes.Where(p => p.RecId == current.SourceId).FirstOrDefault();
                                // A room type object carried on the contract line takes precedence
                                // over the one found in the hotel's list.
                                if (room.HotelRoomType != null)
                                    sRoom = room.HotelRoomType;

                                current.SourceText = sRoom.Remark.Trim();

                                // Looks for an exact Remark match among the rooms that belong to
                                // the target hotel.
                                var tRoom = targetHotelRooms.Where(p => p.Remark == sRoom.Remark && p.HotelId == thotel.RecId).FirstOrDefault();
                                if (tRoom == null)
                                {
                                    // If the target hotel lacks the room but an active global room
                                    // type has the same Remark, a new hotel room type is built. It
                                    // copies the source capacity fields and Passive flag and is
                                    // saved with State.Added.
                                    var rmt = BelteTixMain.RoomTypeList.Where(p => p.Remark == sRoom.Remark && p.Passive == false).FirstOrDefault();
                                    if (rmt != null)
                                    {
                                        HotelRoomType oRoom = new HotelRoomType();
                                        oRoom.HotelId = thotel.RecId;
                                        oRoom.Remark = sRoom.Remark;
                                        oRoom.RoomTypeId = rmt.RecId;
                                        oRoom.State = State.Added;
                                        oRoom.MaxAdult = sRoom.MaxAdult;
                                        oRoom.MaxChildren = sRoom.MaxChildren;
                                        oRoom.MaxGuest = sRoom.MaxGuest;
                                        oRoom.MinPaidAdult = sRoom.MinPaidAdult;
                                        oRoom.Passive = sRoom.Passive;

                                        BelteTix.Framework.returnMessage rm = BelteTixMain.rClient.UpdateHotelRoomType(oRoom);
                                        // Only on Success is the returned RecId assigned and the
                                        // row cached in targetHotelRooms. Later contracts then
                                        // match it directly by Remark; on any other ErrorType this
                                        // entry stays unmatched.
                                        if (rm.ErrorType == BelteTix.Framework.ErrorType.Success)
                                        {
                                            oRoom.RecId = rm.RecId;
                                            targetHotelRooms.Add(oRoom);

                                            current.MatchingId = oRoom.RecId;
                                            current.MatchedAlready = true;
                                        }
                                    }
                                    else
                                    {
                                        // Last resort: a room mapping whose OperatorRoomCode
                                        // equals the trimmed source Remark and whose
                                        // OperatorGroupId equals the target hotel's RecId. Its
                                        // HotelRoomTypeRecId becomes MatchingId.
                                        var cRoom = crossDefinition.CrossRoomTypeList.Where(p => p.OperatorRoomCode == current.SourceText && p.OperatorGroupId == thotel.RecId).FirstOrDefault();
                                        if (cRoom != null)
                                        {
                                            tRoom = targetHotelRooms.Where(p => p.RecId == cRoom.HotelRoomTypeRecId && p.HotelId == thotel.RecId).FirstOrDefault();
                                            current.MatchingId = (int)cRoom.HotelRoomTypeRecId;
                                            current.MatchedAlready = true;
                                            current.RecId = cRoom.RecId;
                                        }
                                    }
                                }
                                else
                                {
                                    current.MatchingId = tRoom.RecId;
                                    current.MatchedAlready = true;
                                }
                                definitionMatches.Add(current);
                            }
                        }
                    }

                    #endregion
                }

                // Binds the room cache here, after the loop, so it includes both the fetched rows
                // and any created during matching.
                bs_HotelRoomType.DataSource = targetHotelRooms;

                // For each contract, status starts at 1 with an empty GroupRemark. Each missing
                // match sets it back to 0 and appends the kelimeKontrol result for a label plus
                // "-". A contract missing only its season and currency ends at 0 with two labels,
                // each followed by "-".
                foreach (var cnt in sourceContracts)
                {
                    var ic = newContracts.Where(p => p.RecId == cnt.RecId).FirstOrDefault();
                    ic.IntegrationStatus = 1;
                    ic.GroupRemark = "";

                        // An entry counts as matched only when MatchingId is above zero. Entries
                        // stored with just a mapping RecId, or left empty, fail here.
                        var tHotel = definitionMatches.Where(x => x.MatchType == MatchType.htl && x.SourceId == cnt.HotelId && x.MatchingId > 0).FirstOrDefault();
                        if (tHotel == null)
                        {
                            ic.IntegrationStatus = 0;
                            ic.GroupRemark += BelteTixMain.kelimeKontrol(this.Name, "Otel Çaprazlama") + "-";
                        }

                        var tSeason = definitionMatches.Where(x => x.MatchType == MatchType.Sea && x.SourceId == cnt.SeasonId && x.MatchingId > 0).FirstOrDefault();
                        if (tSeason == null)
                        {
                            ic.IntegrationStatus = 0;
                            ic.GroupRemark += BelteTixMain.kelimeKontrol(this.Name, "Sezon Çaprazlama") + "-";
                        }

                        var tCurrency = definitionMatches.Where(x => x.MatchType == MatchType.cur && x.SourceId == cnt.CurrencyId && x.MatchingId > 0).FirstOrDefault();
                        if (tCurrency == null)
                        {
                            ic.IntegrationStatus = 0;
                            ic.GroupRemark += BelteTixMain.kelimeKontrol(this.Name, "Döviz Çaprazlama") + "-";
                        }

                        // The room and board loops stop at the first unmatched item. Each label is
                        // therefore appended at most once per contract, however many rooms or
                        // boards are missing.
                        foreach (var room in cnt.ContractRoomTypes)
                        {
                            var tRooms = definitionMatches.Where(x => x.MatchType == MatchType.hrt && x.SourceId == room.HotelRoomTypeId && x.MatchingId > 0).FirstOrDefault();
                            if (tRooms == null)
                            {
                                ic.IntegrationStatus = 0;
                                ic.GroupRemark += BelteTixMain.kelimeKontrol(this.Name, "Oda Çaprazlama") + "-";
                                break;
                            }
                        }

                        foreach (var room in cnt.BoardCosts)
                        {
                            var baord = definitionMatches.Where(x => x.MatchType == MatchType.brd && x.SourceId == room.BoardId && x.MatchingId > 0).FirstOrDefault();
                            if (baord == null)
                            {
                                ic.IntegrationStatus = 0;
                                ic.GroupRemark += BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Çaprazlama") + "-";
                                break;
                            }
                        }
                    }

                // Newcontracts is rebound after its statuses and remarks change. The two tab pages
                // below are enabled only on this path, since an exception jumps past them.
                bs_SourceContract.DataSource = newContracts;

                xtb_Definition.PageEnabled = true;
                xtb_Packets.PageEnabled = true;
            }
            catch (Exception ex)
            {
                // On an exception, the wait form is closed first. Then the kelimeKontrol text and
                // the exception's stack trace are shown, and the tab pages are not enabled.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();


                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tanımlar eşleştirilirken hata alındı") + "\r\n"+  ex.StackTrace);
            }

            // Closes the wait form on the success path. After the catch it is already closed, so
            // the visibility check keeps it from being closed twice.
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
        }
    }
}
