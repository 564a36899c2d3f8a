/*
 * Copies one packet from the import source into the local system and records its integration
 * status around the copy. SavePacketAuto reads the source packet through client and looks for an
 * earlier copy through BelteTixMain.rClient by source id. An existing copy is updated; otherwise a
 * new packet is built. Scalar fields are copied, and room and board ids are translated through
 * definitionMatches. In each child collection the old rows are flagged Delete and fresh rows are
 * added with temporary negative ids. After parent links are cleared, CopyPacket saves the graph,
 * and on success operators, combinations and ordering are written before the status moves to
 * OtelSistemi; failures are appended to errorMessages instead of being thrown.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// bp supplies the source packet id and con supplies the hotel and contract that the copy
        /// belongs to. Each save step that fails adds a returnMessage whose RecId is the source
        /// packet id. The later steps still run, except when CopyPacket itself fails.
        /// </summary>
        private void SavePacketAuto(BuyPacketInfo bp, BelteTix.Data.Contract con)
        {
            // The wait form is shown only when it is not already visible, and nothing in this
            // method hides it.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            // Sets the source packet's integration status to All before any work. The same request
            // object is reused at the end to set OtelSistemi, but only after CopyPacket succeeds,
            // so a failed copy leaves the status at All.
            ContractIntegrationRequest con1 = new ContractIntegrationRequest();
            con1.Contracts = new List<int> { bp.RecId };
            con1.SendStatus = PacketSendStatus.All;
            con1.OperatorId = loginResponse.RecId;
            client.UpdatePacketIntStatusTable(con1);

            // Counter for the temporary ids of rows not yet stored. It starts at int.MinValue and
            // rises by one per new row. For a new packet, the packet takes int.MinValue and its
            // first board cost takes int.MinValue + 1. For an existing packet, the first new child
            // takes int.MinValue. Every value it hands out is negative, unlike the positive ids of
            // stored rows.
            int recId2 = int.MinValue;
            // Authority candidates for a new packet. The chain below picks one by FormName and
            // reads RecId straight from the FirstOrDefault result, so a match must exist for the
            // packet's type.
            var auth = BelteTixMain.AuthorityList.Where(p => p.Code == "Genel").ToList();
            // packetx is the source packet read from client. packetOld is a copy already stored
            // with SourceId equal to bp.RecId, or null on the first import.
            Packet packetx = client.GetPacket(bp.RecId);
            Packet packetOld = BelteTixMain.rClient.GetPacketBySourceId(bp.RecId);
            returnMessage returnMessage1;
            returnMessage returnMessage2;

            Packet packet;
            // Reusing the stored packet keeps its RecId and its children, which is why each child
            // loop below flags the existing rows Delete before adding fresh ones.
            if (packetOld != null)
            {
                packet = packetOld;
                packet.State = State.Update;
                packet.UpdateDate = DateTime.Now;
                packet.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }
            else
            {
                // A new packet takes the first counter value and the counter advances, so its
                // children start one higher.
                packet = new Packet();
                packet.RecId = recId2;
                recId2++;
                packet.State = State.Create;
                // PacketType is nullable. A null type matches none of these comparisons and leaves
                // Authority unset, as do type 5 and any type above 6.
                if (packetx.PacketType == 0) packet.Authority = auth.FirstOrDefault(r => r.FormName == "Spoes").RecId;

                if (packetx.PacketType == 2) packet.Authority = auth.FirstOrDefault(r => r.FormName == "KB").RecId;

                if (packetx.PacketType == 1) packet.Authority = auth.FirstOrDefault(r => r.FormName == "EB").RecId;

                if (packetx.PacketType == 3) packet.Authority = auth.FirstOrDefault(r => r.FormName == "DAY").RecId;

                if (packetx.PacketType == 4) packet.Authority = auth.FirstOrDefault(r => r.FormName == "OP").RecId;

                if (packetx.PacketType == 6) packet.Authority = auth.FirstOrDefault(r => r.FormName == "BoardCost").RecId;
            }

            // Scalar fields come from the source unchanged, apart from HotelId and ContractId,
            // which come from con. SourceId links the copy back to the source packet, SaveDate is
            // today and BuySale is forced to 0.
            packet.StayDateBegin = packetx.StayDateBegin;
            packet.StayDateEnd = packetx.StayDateEnd;
            packet.CheckinDateBegin = packetx.CheckinDateBegin;
            packet.CheckinDateEnd = packetx.CheckinDateEnd;
            packet.SalesDateBegin = packetx.SalesDateBegin;
            packet.SalesDateEnd = packetx.SalesDateEnd;
            packet.StayDaysBegin = packetx.StayDaysBegin;
            packet.StayDaysEnd = packetx.StayDaysEnd;
            packet.Remark = packetx.Remark;
            packet.PacketName = packetx.PacketName;
            packet.PacketPercent = packetx.PacketPercent;
            packet.PacketStyle = packetx.PacketStyle;
            packet.PacketType = packetx.PacketType;
            packet.PayAmount = packetx.PayAmount;
            packet.PayDate = packetx.PayDate;
            packet.PayPercent = packetx.PayPercent;
            packet.QuotaType = packetx.QuotaType;
            packet.rollingDay = packetx.rollingDay;
            packet.RoomPax = packetx.RoomPax;
            packet.RoomPaxPercent = packetx.RoomPaxPercent;
            packet.RoomPaxPrice = packetx.RoomPaxPrice;
            packet.RoundType = packetx.RoundType;
            packet.Saturday = packetx.Saturday;
            packet.Sunday = packetx.Sunday;
            packet.Monday = packetx.Monday;
            packet.Thursday = packetx.Thursday;
            packet.Tuesday = packetx.Tuesday;
            packet.Wednesday = packetx.Wednesday;
            packet.Friday = packetx.Friday;
            packet.GrossTotal = packetx.GrossTotal;
            packet.HotelId = con.HotelId;
            packet.ContractId = con.RecId;
            packet.SourceId = packetx.RecId;
            packet.WithChild = packetx.WithChild;
            packet.WithContract = packetx.WithContract;
            packet.Selected = packetx.Selected;
            packet.MaxCheckOutDate = packetx.MaxCheckOutDate;
            packet.SaveDate = DateTime.Today;
            packet.AddDiscount = packetx.AddDiscount;
            packet.CalcStyle = packetx.CalcStyle;
            packet.CalcType = packetx.CalcType;
            packet.AdultAge = packetx.AdultAge;
            packet.DayType = packetx.DayType;
            packet.Extra = packetx.Extra;
            packet.AdultAgeEnd = packetx.AdultAgeEnd;
            packet.BuySale = 0;

            // Board ids are translated through definitionMatches. When the source board id has no
            // Board match, FirstOrDefault yields the default value instead of failing.
            packet.BoardId = definitionMatches.Where(p => p.MatchType == MatchType.Board && p.SourceId == packetx.BoardId).Select(s => s.MatchingId).FirstOrDefault();
            packet.BoardSelect = packetx.BoardSelect;

            packet.SpoRemark = packetx.SpoRemark;
            // These six collections are replaced by empty lists, so whatever an existing packet
            // held in them is not part of the graph sent to CopyPacket. Operators are written
            // later through UpdatePacketOperatorFromContract.
            packet.PacketCancelOperators = new List<PacketCancelOperator>();
            packet.PacketMarkets = new List<PacketMarket>();
            packet.PacketOperatorGroups = new List<PacketOperatorGroup>();
            packet.PacketOperatorLists = new List<PacketOperatorList>();
            packet.PacketOperators = new List<PacketOperator>();
            packet.PackettOperatorDifs = new List<PackettOperatorDif>();
            packet.OptionDay = packetx.OptionDay;

            // Each child collection follows this pattern: old rows stay in the list flagged
            // Delete, then every source row is added as a new row with the next temporary id and
            // with PacketId pointing at the target packet.
            packet.PacketBoardCosts.ForEach(r => r.State = State.Delete);
            foreach (PacketBoardCost packetBoardCost in packetx.PacketBoardCosts)
            {
                // BoardCostId is mapped with MatchType.Board, the same match table used for
                // BoardId.
                var BoardCostId = definitionMatches.Where(p => p.MatchType == MatchType.Board && p.SourceId == packetBoardCost.BoardCostId).Select(s => s.MatchingId).FirstOrDefault();

                PacketBoardCost item = new PacketBoardCost
                {
                    RecId = recId2,
                    State = State.Create,
                    BoardCostId = BoardCostId,
                    PacketId = packet.RecId
                };
                recId2++;
                packet.PacketBoardCosts.Add(item);
            }

            // SPO room types are copied only for type 0, and GetValueOrDefault sends a null type
            // into this branch as well. Existing SPO room types whose room does not occur in the
            // source keep their current state.
            if (packetx.PacketType.GetValueOrDefault() == 0)
            {
                foreach (PacketSpoRoomType packetSpoRoomType in packetx.PacketSpoRoomTypes)
                {
                    // The target room type is looked up by the translated id, so a stored room
                    // type is reused rather than duplicated. A source room with no Room match maps
                    // to 0.
                    int roomId = definitionMatches.Where(p => p.MatchType == MatchType.Room && p.SourceId == packetSpoRoomType.HotelRoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                    PacketSpoRoomType packetSpoRoomType1 = packet.PacketSpoRoomTypes.FirstOrDefault(r => r.HotelRoomTypeId == roomId);
                    // Three cases. If nothing is found, a new row is created. A row found with a
                    // positive RecId is a stored row, so it is updated and its periods,
                    // accommodation types and prices are flagged Delete. A row found with RecId
                    // zero or below was created earlier in this loop, for example when two source
                    // rooms map to the same target room, and it simply receives more children.
                    if (packetSpoRoomType1 == null)
                    {
                        packetSpoRoomType1 = new PacketSpoRoomType
                        {
                            RecId = recId2,
                            State = State.Create,
                            PacketId = packet.RecId,
                            HotelRoomTypeId = roomId,
                            MaxAdult = packetSpoRoomType.MaxAdult,
                            MaxChildren = packetSpoRoomType.MaxChildren,
                            MaxGuest = packetSpoRoomType.MaxGuest
                        };
                        recId2++;
                    }
                    else if (packetSpoRoomType1.RecId > 0)
                    {
                        // Old children are flagged Delete rather than removed from the lists, so
                        // they travel in the same graph as the fresh copies added below.
                        packetSpoRoomType1.State = State.Update;
                        packetSpoRoomType1.PacketPeriods.ForEach(r => r.State = State.Delete);
                        foreach (var pacetAccommodationType in packetSpoRoomType1.PacketAccommodationTypes)
                        {
                            pacetAccommodationType.State = State.Delete;
                            pacetAccommodationType.PacketRoomPrices.ForEach(r => r.State = State.Delete);
                        }
                    }


                    // Periods and accommodation types take the negated source RecId, so source
                    // period 57 becomes -57. Room prices negate their PacketPeriodId and
                    // PacketAccommodationTypeId the same way, so a price that pointed at period 57
                    // now points at -57, the new period in this graph.
                    foreach (PacketPeriod packetPeriod in packetSpoRoomType.PacketPeriods)
                    {
                        PacketPeriod packetPeriod1 = new PacketPeriod
                        {
                            State = State.Create,
                            BeginDate = packetPeriod.BeginDate,
                            EndDate = packetPeriod.EndDate,
                            BasicRoomPrice = packetPeriod.BasicRoomPrice,
                            PacketRoomTypeId = packetSpoRoomType1.RecId,
                            RecId = -packetPeriod.RecId,
                            AccommodationType = packetPeriod.AccommodationType
                        };
                        packetSpoRoomType1.PacketPeriods.Add(packetPeriod1);
                    }

                    // On both periods and accommodation types, PacketRoomTypeId is the target room
                    // type's RecId. That is a stored id when the row is reused and a temporary
                    // negative id when it is new.
                    foreach (PacketAccommodationType packetAccommodationType in packetSpoRoomType.PacketAccommodationTypes)
                    {
                        PacketAccommodationType accommodationType1 = new PacketAccommodationType
                        {
                            State = State.Create,
                            RecId = -packetAccommodationType.RecId,
                            Adult = packetAccommodationType.Adult,
                            Child = packetAccommodationType.Child,
                            Child1Begin = packetAccommodationType.Child1Begin,
                            Child1End = packetAccommodationType.Child1End,
                            Child2Begin = packetAccommodationType.Child2Begin,
                            Child2End = packetAccommodationType.Child2End,
                            Child3Begin = packetAccommodationType.Child3Begin,
                            Child3End = packetAccommodationType.Child3End,
                            Child4Begin = packetAccommodationType.Child4Begin,
                            Child4End = packetAccommodationType.Child4End,
                            Child5Begin = packetAccommodationType.Child5Begin,
                            Child5End = packetAccommodationType.Child5End,
                            Child6Begin = packetAccommodationType.Child6Begin,
                            Child6End = packetAccommodationType.Child6End,
                            ChildInfo = packetAccommodationType.ChildInfo,
                            Value = packetAccommodationType.Value,
                            Multiplier = packetAccommodationType.Multiplier,
                            PacketRoomTypeId = packetSpoRoomType1.RecId,
                            PacketRoomPrices = new List<PacketRoomPrice>()
                        };
                        // Prices are the only rows in this branch that take their own id from the
                        // counter, while their references use negated source ids.
                        foreach (var roomPrice in packetAccommodationType.PacketRoomPrices)
                        {
                            accommodationType1.PacketRoomPrices.Add(new PacketRoomPrice
                            {
                                PacketAccommodationTypeId = roomPrice.PacketAccommodationTypeId * -1,
                                PacketPeriodId = roomPrice.PacketPeriodId * -1,
                                RoomPrice = roomPrice.RoomPrice,
                                RecId = recId2,
                                Multiplier = roomPrice.Multiplier,
                                Value = roomPrice.Value,
                                State = State.Create
                            });
                            recId2++;
                        }

                        packetSpoRoomType1.PacketAccommodationTypes.Add(accommodationType1);
                    }

                    // A reused room type is already in the list, so only new ones are appended.
                    if (!packet.PacketSpoRoomTypes.Contains(packetSpoRoomType1))
                        packet.PacketSpoRoomTypes.Add(packetSpoRoomType1);
                }
            }
            // Plain room types are replaced for every packet type, with the room id translated the
            // same way as for the SPO rooms.
            packet.PacketRoomTypes.ForEach(r => r.State = State.Delete);
            foreach (PacketRoomType packetRoomType1 in packetx.PacketRoomTypes)
            {
                int roomId = definitionMatches.Where(p => p.MatchType == MatchType.Room && p.SourceId == packetRoomType1.HotelRoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                PacketRoomType packetRoomType = new PacketRoomType
                {
                    RecId = recId2,
                    State = State.Create,
                    HotelRoomTypeId = roomId
                };
                recId2++;
                packet.PacketRoomTypes.Add(packetRoomType);
            }

            // Days, free days, adult prices and child prices follow the same replace pattern with
            // no id translation, and their values are copied as they are.
            packet.PacketDays.ForEach(r => r.State = State.Delete);
            foreach (PacketDay packetDay in packetx.PacketDays)
            {
                PacketDay packetDay1 = new PacketDay
                {
                    RecId = recId2,
                    State = State.Create,
                    BeginDay = packetDay.BeginDay,
                    EndDay = packetDay.EndDay,
                    PacketId = packet.RecId
                };
                packet.PacketDays.Add(packetDay1);
                recId2++;
            }
            packet.PacketFreeDays.ForEach(r => r.State = State.Delete);
            foreach (PacketFreeDay packetFreeDay in packetx.PacketFreeDays)
            {
                PacketFreeDay packetFreeDay1 = new PacketFreeDay
                {
                    RecId = recId2,
                    State = State.Create,
                    BeginDay = packetFreeDay.BeginDay,
                    EndDay = packetFreeDay.EndDay,
                    FreeDay = packetFreeDay.FreeDay,
                    PacketId = packet.RecId
                };
                packet.PacketFreeDays.Add(packetFreeDay1);
                recId2++;
            }
            packet.PacketAccAdultPrices.ForEach(r => r.State = State.Delete);
            foreach (PacketAccAdultPrice packetAccAdultPrice in packetx.PacketAccAdultPrices)
            {
                PacketAccAdultPrice accAdultPrice1 = new PacketAccAdultPrice
                {
                    RecId = recId2,
                    State = State.Create,
                    Adult = packetAccAdultPrice.Adult,
                    Percent = packetAccAdultPrice.Percent,
                    Price = packetAccAdultPrice.Price,
                    PacketId = packet.RecId
                };
                packet.PacketAccAdultPrices.Add(accAdultPrice1);
                recId2++;
            }
            packet.PacketChilds.ForEach(r => r.State = State.Delete);
            foreach (PacketChild packetChild in packetx.PacketChilds)
            {
                PacketChild packetChild1 = new PacketChild
                {
                    RecId = recId2,
                    State = State.Create,
                    Child1 = packetChild.Child1,
                    Child2 = packetChild.Child2,
                    Child3 = packetChild.Child3,
                    Child4 = packetChild.Child4,
                    Child5 = packetChild.Child5,
                    Child6 = packetChild.Child6,
                    ChildAgeBegin = packetChild.ChildAgeBegin,
                    ChildAgeEnd = packetChild.ChildAgeEnd,
                    Price = packetChild.Price,
                    PacketId = packet.RecId
                };
                packet.PacketChilds.Add(packetChild1);
                recId2++;
            }

            // All existing releases and their rooms are flagged Delete before the new releases are
            // added.
            foreach (PacketRelease release in packet.PacketReleases)
            {
                release.State = State.Delete;
                release.PacketReleaseRooms.ForEach(r => r.State = State.Delete);
            }
            foreach (PacketRelease packetRelease in packetx.PacketReleases)
            {
                // Each new release room takes this release's temporary id as ReleaseId, which
                // links rooms to their release within the graph.
                PacketRelease release = new PacketRelease
                {
                    RecId = recId2,
                    State = State.Create,
                    DayNumber = packetRelease.DayNumber,
                    BeginDate = packetRelease.BeginDate,
                    EndDate = packetRelease.EndDate,
                    RoomRemark = packetRelease.RoomRemark,
                    PacketId = packet.RecId
                };
                recId2++;
                foreach (PacketReleaseRoom r in packetRelease.PacketReleaseRooms)
                {
                    // A release room is copied only when the source packet has an SPO room type
                    // with the same room type id. When the source has no SPO room types, every
                    // release room is dropped. RoomTypeId is mapped to the agency room id.
                    PacketSpoRoomType packetSpoRoomType2 = packetx.PacketSpoRoomTypes.FirstOrDefault(s => s.HotelRoomTypeId == r.RoomTypeId);
                    if (packetSpoRoomType2 == null)
                        continue;
                    PacketReleaseRoom packetReleaseRoom = new PacketReleaseRoom
                    {
                        RecId = recId2,
                        State = State.Create,
                        ReleaseId = release.RecId,
                        RoomTypeId = definitionMatches.Where(p => p.MatchType == MatchType.Room && p.SourceId == r.RoomTypeId).Select(s => s.MatchingId).FirstOrDefault()
                    };
                    recId2++;
                    release.PacketReleaseRooms.Add(packetReleaseRoom);
                }
                packet.PacketReleases.Add(release);
            }
            // Back-references are cleared across the graph, so no child points up to the packet,
            // room type, accommodation type or period above it. The graph handed to CopyPacket
            // then runs only downward from packet.
            packet.PacketBoardCosts.ForEach(p => p.Packet = null);
            packet.PacketChilds.ForEach(p => p.Packet = null);
            packet.PacketDays.ForEach(p => p.Packet = null);
            packet.PacketFreeDays.ForEach(p => p.Packet = null);
            packet.PacketMarkets.ForEach(p => p.Packet = null);
            packet.PacketOperatorGroups.ForEach(p => p.Packet = null);
            packet.PacketOperators.ForEach(p => p.Packet = null);
            packet.PacketChilds.ForEach(p => p.Packet = null);
            packet.PacketReleases.ForEach(p => p.Packet = null);
            packet.PacketAccAdultPrices.ForEach(p => p.Packet = null);
            packet.PacketCancelOperators.ForEach(p => p.Packet = null);
            packet.PacketIntegrationStatus.ForEach(p => p.Packet = null);
            packet.PacketMarkets.ForEach(p => p.Packet = null);
            packet.PacketSpoRoomTypes.ForEach(p => p.Packet = null);
            packet.PackettOperatorDifs.ForEach(p => p.Packet = null);
            packet.PacketCombinations.ForEach(p => p.Packet = null);
            packet.PacketHotelFormGroups.ForEach(p => p.Packet = null);
            packet.PacketHotelLists.ForEach(p => p.Packet = null);
            packet.PacketHotelRegions.ForEach(p => p.Packet = null);
            packet.PacketRoomTypes.ForEach(p => p.Packet = null);
            // A HotelRoomType can reach packet rows through its own collections, so those
            // collections are nulled too.
            foreach (PacketRoomType packetRoomType in packet.PacketRoomTypes)
            {
                if (packetRoomType.HotelRoomType != null)
                {
                    packetRoomType.HotelRoomType.PacketRoomTypes = null;
                }

            }
            foreach (PacketSpoRoomType packetSpoRoomType2 in packet.PacketSpoRoomTypes)
            {
                if (packetSpoRoomType2.HotelRoomType != null)
                {
                    packetSpoRoomType2.HotelRoomType.PacketRoomTypes = null;
                    packetSpoRoomType2.HotelRoomType.PacketSpoRoomTypes = null;
                }
                if (packetSpoRoomType2.PacketAccommodationTypes != null)
                {
                    packetSpoRoomType2.PacketAccommodationTypes.ForEach(p => p.PacketSpoRoomType = null);
                    foreach (PacketAccommodationType accommodationType2 in packetSpoRoomType2.PacketAccommodationTypes)
                    {
                        accommodationType2.PacketRoomPrices.ForEach(p => p.PacketAccommodationType = null);
                        accommodationType2.PacketRoomPrices.ForEach(p => p.PacketPeriod = null);
                    }
                }
                packetSpoRoomType2.PacketPeriods.ForEach(p => p.PacketSpoRoomType = null);
            }

            // CopyPacket stores the whole graph. On failure the message gets a prefix, passes
            // through kelimeKontrol with the form's Name, is tagged with the source packet id and
            // is queued, and none of the later steps run.
            returnMessage1 = BelteTixMain.rClient.CopyPacket(packet);
            if (returnMessage1.ErrorType != 0)
            {
                returnMessage1.RecId = packetx.RecId;
                returnMessage1.Message = BelteTixMain.kelimeKontrol(Name, "Paket Kayıt Edilemedi.Hata:" + returnMessage1.Message, false);
                errorMessages.Add(returnMessage1);
            }
            else
            {
                // The returned RecId replaces the temporary one, so the calls that follow address
                // the stored packet.
                packet.RecId = returnMessage1.RecId;
                bp.SourceId = bp.RecId;
                // Operators are derived from the contract rather than copied from the source. A
                // failure here is queued and the remaining steps still run.
                returnMessage returnMessage = BelteTixMain.rClient.UpdatePacketOperatorFromContract(packet.ContractId.Value, packet.RecId);
                if (returnMessage.ErrorType != 0)
                {
                    returnMessage.RecId = packetx.RecId;
                    returnMessage.Message = BelteTixMain.kelimeKontrol(Name, "Paket Operatörleri Kayıt Edilemedi.Hata:" + returnMessage.Message, false);
                    errorMessages.Add(returnMessage);
                }

                // Combination ids come from the source side, keyed by the source packet id, and
                // the update runs only when that list is non-empty.
                List<int> combiID = client.GetPacketIdListForImportCombination(packetx.RecId);
                if (combiID.Any())
                {
                    var returnMessage11 = BelteTixMain.rClient.UpdatePacketCombinationForImport(packet.RecId, combiID);
                    if (returnMessage11.ErrorType != 0)
                    {
                        returnMessage11.RecId = packetx.RecId;
                        returnMessage11.Message = BelteTixMain.kelimeKontrol(Name, "Paket Kombinasyonları Kayıt Edilemedi.Hata:" + returnMessage11.Message, false);
                        errorMessages.Add(returnMessage11);
                    }
                }


                // Ordering uses a round type of -2 for PacketType 6 and 0 otherwise. A missing
                // HotelId or Extra is passed as 0, and Extra is cast to int.
                short roundType = 0;
                if (packet.PacketType == 6) roundType = -2;
                returnMessage2 = BelteTixMain.rClient.PacketOrdersAdd(packet.HotelId.GetValueOrDefault(), 0, returnMessage1.RecId, (int)packet.Extra.GetValueOrDefault(), roundType);
                if (returnMessage2.ErrorType !=0)
                {
                    returnMessage2.RecId = packetx.RecId;
                    returnMessage2.Message = BelteTixMain.kelimeKontrol(Name, "Paket Sıralama Kayıt Edilemedi.Hata:" + returnMessage2.Message, false);
                    errorMessages.Add(returnMessage2);
                }
                
                // Only SendStatus changes here. The status moves to OtelSistemi once the packet is
                // saved, even when the operator, combination or ordering step has queued an error.
                con1.Contracts = new List<int> { bp.RecId };
                con1.SendStatus = PacketSendStatus.OtelSistemi;
                con1.OperatorId = loginResponse.RecId;
                client.UpdatePacketIntStatusTable(con1);
            }

        }
    }
}
