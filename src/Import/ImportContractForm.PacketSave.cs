/*
 * Copies one packet from the import source into the destination system by rebuilding it as a
 * change graph and saving it in one CopyPacket call. The focused source packet and contract rows
 * select the work, and the contract must already be cross-matched and transferred. Source-side
 * data comes through `client`, and destination-side data and saves go through
 * `BelteTixMain.rClient`. Ids are translated through the form's `definitionMatches` list, and
 * failures from each server step are collected in the form's `errorMessages` list. At the end that
 * list is shown if it has entries; otherwise the saved packet is opened for editing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.WebApiClient;


using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;

namespace BelteTix.Import
{
    public partial class ImportContractForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs only when both grids have a focused row and the user confirms. Server steps after
        /// the save each add their own error entry, so one failure does not stop the later steps.
        /// </summary>
        private void SavePacket()
        {
            // A focused row is needed in both the packet grid and the contract grid; if either is
            // missing, nothing happens and no message is shown.
            var sourcePacket = (BuyPacketInfo)gcv_SourcePacket.GetFocusedRow();
            if (sourcePacket == null) return;

            var sourceContract = (BuyContractInfo)gcv_SourceContract.GetFocusedRow();
            if (sourceContract == null) return;

            // Any IntegrationStatus other than 1 stops the transfer with a message, before any
            // server call is made.
            if (sourceContract.IntegrationStatus != 1)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kontratın Çaprazlaması eksik"));
                return;
            }

            // A null or zero SourceId counts as "not transferred" because of GetValueOrDefault.
            // The packet then cannot be tied to a destination contract, so the method stops.
            if (sourceContract.SourceId.GetValueOrDefault() == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kontrat aktarımı yapılmamış"));
                return;
            }

            // Answering No returns before the wait form is shown, so none of the early exits needs
            // to close it.
            DialogResult dialogResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçilen paket aktarılacak.Devam edilsin mi?"),
                                         "Dikkat",
                                         MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.No) return;

            // The wait form is opened only if it is not already visible, and it is closed again at
            // the end of the method only if it is visible.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            // The destination contract is looked up by the source contract's RecId. Its child
            // lists are then loaded by the destination contract's own RecId, and that RecId later
            // becomes the packet's ContractId.
            var sourceContractDetail = BelteTixMain.rClient.GetContractBySourceId(sourceContract.RecId);
            sourceContractDetail.ContractCancelOperators = BelteTixMain.rClient.GetContractCancelOperator(sourceContractDetail.RecId);
            sourceContractDetail.ContractMarkets = BelteTixMain.rClient.GetContractMarketList(sourceContractDetail.RecId);
            sourceContractDetail.ContractOperatorDifs = BelteTixMain.rClient.GetContractOperatorDif(sourceContractDetail.RecId);
            sourceContractDetail.ContractOperatorLists = BelteTixMain.rClient.GetContractOperatorList(sourceContractDetail.RecId);
            sourceContractDetail.ContractOperators = BelteTixMain.rClient.GetContractOperators(sourceContractDetail.RecId);

            // Before any copying, the source packet's integration status is set to
            // TransferToProduction. It is set to Succeed only after CopyPacket succeeds, so a
            // failed save leaves it at TransferToProduction.
            var request = new ContractIntegrationRequest();
            request.Contracts = new List<int> { sourcePacket.RecId };
            request.SendStatus = PacketSendStatus.TransferToProduction;
            request.OperatorId = loginResponse.RecId;
            client.UpdatePacketIntStatusTable(request);

            // New records get ids counting up from int.MinValue, so every record created here has
            // its own negative id. At the room type step, a positive RecId is what marks a record
            // as already stored.
            var tempRecId = int.MinValue;
            // Only authorities with Code "Genel" are kept. They are used only when a new packet is
            // created, to pick its Authority by PacketType.
            var authorityList = BelteTixMain.AuthorityList.Where(p => p.Code == "Genel").ToList();


            // The full source packet, with its child collections, comes from the import client.
            // The destination packet is found by source id, so a packet transferred earlier is
            // updated rather than duplicated.
            var packet = client.GetPacket(sourcePacket.RecId);
            var destPacket = BelteTixMain.rClient.GetPacketBySourceId(sourcePacket.RecId);
            if (destPacket != null)
            {
                destPacket.State = State.Updated;
                destPacket.UpdateDate = DateTime.Now;
                destPacket.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }
            else
            {
                // A new packet takes the first temp id, int.MinValue. Its children then store that
                // negative value as their PacketId until the save assigns a real id.
                destPacket = new Packet();
                destPacket.RecId = tempRecId;
                tempRecId++;
                destPacket.State = State.Added;
                // The authority is chosen by matching FormName against each PacketType value that
                // has a branch. A PacketType with no branch, such as 5 or null, leaves Authority
                // unset here.
                if (packet.PacketType == 0) destPacket.Authority = authorityList.FirstOrDefault(r => r.FormName == "Spoes").RecId;
                if (packet.PacketType == 2) destPacket.Authority = authorityList.FirstOrDefault(r => r.FormName == "KB").RecId;
                if (packet.PacketType == 1) destPacket.Authority = authorityList.FirstOrDefault(r => r.FormName == "EB").RecId;
                if (packet.PacketType == 3) destPacket.Authority = authorityList.FirstOrDefault(r => r.FormName == "DAY").RecId;
                if (packet.PacketType == 4) destPacket.Authority = authorityList.FirstOrDefault(r => r.FormName == "OP").RecId;
                if (packet.PacketType == 6) destPacket.Authority = authorityList.FirstOrDefault(r => r.FormName == "BoardCost").RecId;
            }

            // These header fields are overwritten from the source on both paths, so edits made to
            // an existing destination packet are replaced.
            destPacket.StayDateBegin = packet.StayDateBegin;
            destPacket.StayDateEnd = packet.StayDateEnd;
            destPacket.CheckinDateBegin = packet.CheckinDateBegin;
            destPacket.CheckinDateEnd = packet.CheckinDateEnd;
            destPacket.SalesDateBegin = packet.SalesDateBegin;
            destPacket.SalesDateEnd = packet.SalesDateEnd;
            destPacket.StayDaysBegin = packet.StayDaysBegin;
            destPacket.StayDaysEnd = packet.StayDaysEnd;
            destPacket.Remark = packet.Remark;
            destPacket.PacketName = packet.PacketName;
            destPacket.PacketPercent = packet.PacketPercent;
            destPacket.PacketStyle = packet.PacketStyle;
            destPacket.PacketType = packet.PacketType;
            destPacket.PayAmount = packet.PayAmount;

            destPacket.PayDate = packet.PayDate;
            destPacket.PayPercent = packet.PayPercent;
            destPacket.QuotaType = packet.QuotaType;
            destPacket.rollingDay = packet.rollingDay;
            destPacket.RoomPax = packet.RoomPax;
            destPacket.RoomPaxPercent = packet.RoomPaxPercent;
            destPacket.RoomPaxPrice = packet.RoomPaxPrice;
            destPacket.RoundType = packet.RoundType;
            destPacket.Saturday = packet.Saturday;
            destPacket.Sunday = packet.Sunday;

            destPacket.Monday = packet.Monday;
            destPacket.Thursday = packet.Thursday;
            destPacket.Tuesday = packet.Tuesday;
            destPacket.Wednesday = packet.Wednesday;
            destPacket.Friday = packet.Friday;
            destPacket.GrossTotal = packet.GrossTotal;

            // HotelId and ContractId come from the destination contract, not the source packet.
            // SourceId stores the source packet's RecId, and GetPacketBySourceId uses it to find
            // this packet on the next transfer.
            destPacket.HotelId = sourceContractDetail.HotelId;
            destPacket.ContractId = sourceContractDetail.RecId;
            destPacket.SourceId = packet.RecId;
            destPacket.WithChild = packet.WithChild;
            destPacket.WithContract = packet.WithContract;
            destPacket.Selected = packet.Selected;
            destPacket.MaxCheckOutDate = packet.MaxCheckOutDate;
            destPacket.SaveDate = DateTime.Today;
            destPacket.AddDiscount = packet.AddDiscount;

            destPacket.CalcStyle = packet.CalcStyle;
            destPacket.CalcType = packet.CalcType;
            destPacket.AdultAge = packet.AdultAge;
            destPacket.DayType = packet.DayType;
            destPacket.Extra = packet.Extra;
            destPacket.AdultAgeEnd = packet.AdultAgeEnd;

            // BuySale is always set to 0, whatever the source holds.
            destPacket.BuySale = (short)0;
            // The source board id is translated through the Board matches. With no match,
            // FirstOrDefault yields the default value of MatchingId's type.
            destPacket.BoardId = definitionMatches.Where(p => p.MatchType == MatchType.Board && p.SourceId == packet.BoardId).Select(s => s.MatchingId).FirstOrDefault();
            destPacket.BoardSelect = packet.BoardSelect;
            destPacket.SpoRemark = packet.SpoRemark;
            // The operator and market collections are replaced with empty lists, so none are
            // copied from the source. After a successful save, UpdatePacketOperatorFromContract
            // fills the operators from the contract.
            destPacket.PacketCancelOperators = new List<PacketCancelOperator>();
            destPacket.PacketMarkets = new List<PacketMarket>();
            destPacket.PacketOperatorGroups = new List<PacketOperatorGroup>();
            destPacket.PacketOperatorLists = new List<PacketOperatorList>();
            destPacket.PacketOperators = new List<PacketOperator>();
            destPacket.PackettOperatorDifs = new List<PackettOperatorDif>();
            destPacket.OptionDay = packet.OptionDay;

            //Board Cost
            destPacket.PacketBoardCosts.ForEach(r => r.State = State.Deleted);
            // Existing board costs are kept in the list but flagged Deleted, and a new Added
            // record is appended for each source row. The deleted rows keep their stored ids so
            // the server can remove them.
            foreach (var itemPacket_BoardCost in packet.PacketBoardCosts)
            {
                // Board cost ids are translated with the Board match type, the same table used for
                // BoardId.
                var boardCostId = definitionMatches.Where(p => p.MatchType == MatchType.Board && p.SourceId == itemPacket_BoardCost.BoardCostId).Select(s => s.MatchingId).FirstOrDefault();
                var itemPacket_BoardCost_New = new PacketBoardCost()
                {
                    RecId = tempRecId,
                    State = State.Added,
                    BoardCostId = boardCostId,
                    PacketId = destPacket.RecId,
                };
                tempRecId++;
                destPacket.PacketBoardCosts.Add(itemPacket_BoardCost_New);
            }


            // SPO room types are rebuilt only when PacketType is 0 or null. For any other type,
            // existing SPO room types on the destination are left exactly as they were.
            if (packet.PacketType.GetValueOrDefault() == 0)
            {
                foreach (var itemRoomType in packet.PacketSpoRoomTypes)
                {
                    var roomId = definitionMatches.Where(p => p.MatchType == MatchType.HotelRoom && p.SourceId == itemRoomType.HotelRoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                    // Room types are matched on the translated id. A stored match is kept and
                    // updated, but its periods, accommodations and prices are all flagged Deleted
                    // and rebuilt from the source.
                    var destRoomType = destPacket.PacketSpoRoomTypes.FirstOrDefault(r => r.HotelRoomTypeId == roomId);
                    // A room type not already on the destination is created with a temp id and the
                    // source's capacity limits. For a matched room type, those capacity limits are
                    // not refreshed.
                    if (destRoomType == null)
                    {
                        destRoomType = new PacketSpoRoomType();
                        destRoomType.RecId = tempRecId;
                        destRoomType.State = State.Added;
                        destRoomType.PacketId = destPacket.RecId;
                        destRoomType.HotelRoomTypeId = roomId;
                        destRoomType.MaxAdult = itemRoomType.MaxAdult;
                        destRoomType.MaxChildren = itemRoomType.MaxChildren;
                        destRoomType.MaxGuest = itemRoomType.MaxGuest;
                        tempRecId++;
                    }
                    else if (destRoomType.RecId > 0)
                    {
                        destRoomType.State = State.Updated;

                        destRoomType.PacketPeriods.ForEach(r => r.State = State.Deleted);
                        foreach (var itemPacket_Accommodation in destRoomType.PacketAccommodationTypes)
                        {
                            itemPacket_Accommodation.State = State.Deleted;
                            itemPacket_Accommodation.PacketRoomPrices.ForEach(r => r.State = State.Deleted);
                        }
                    }

                    // Each new period's id is the negated source period id, so source 57 becomes
                    // -57. Prices copied below negate their period reference the same way, so a
                    // source price that points to period 57 points to -57 and stays linked without
                    // any lookup.
                    foreach (var itemPacket_Period in itemRoomType.PacketPeriods)
                    {
                        var itemPacket_Period_New = new PacketPeriod();
                        itemPacket_Period_New.State = State.Added;
                        itemPacket_Period_New.BeginDate = itemPacket_Period.BeginDate;
                        itemPacket_Period_New.EndDate = itemPacket_Period.EndDate;
                        itemPacket_Period_New.BasicRoomPrice = itemPacket_Period.BasicRoomPrice;
                        itemPacket_Period_New.PacketRoomTypeId = destRoomType.RecId;
                        itemPacket_Period_New.RecId = itemPacket_Period.RecId * -1;
                        itemPacket_Period_New.AccommodationType = itemPacket_Period.AccommodationType;
                        destRoomType.PacketPeriods.Add(itemPacket_Period_New);
                    }
                    foreach (var itemPacket_Accommodation in itemRoomType.PacketAccommodationTypes)
                    {
                        var itemPacket_Accommodation_New = new PacketAccommodationType();
                        itemPacket_Accommodation_New.State = State.Added;
                        // Accommodation ids are negated the same way, so prices stay tied to the
                        // right accommodation, for example source 12 becomes -12.
                        itemPacket_Accommodation_New.RecId = itemPacket_Accommodation.RecId * -1;
                        itemPacket_Accommodation_New.Adult = itemPacket_Accommodation.Adult;
                        itemPacket_Accommodation_New.Child = itemPacket_Accommodation.Child;
                        itemPacket_Accommodation_New.Child1Begin = itemPacket_Accommodation.Child1Begin;
                        itemPacket_Accommodation_New.Child1End = itemPacket_Accommodation.Child1End;
                        itemPacket_Accommodation_New.Child2Begin = itemPacket_Accommodation.Child2Begin;
                        itemPacket_Accommodation_New.Child2End = itemPacket_Accommodation.Child2End;
                        itemPacket_Accommodation_New.Child3Begin = itemPacket_Accommodation.Child3Begin;
                        itemPacket_Accommodation_New.Child3End = itemPacket_Accommodation.Child3End;
                        itemPacket_Accommodation_New.Child4Begin = itemPacket_Accommodation.Child4Begin;
                        itemPacket_Accommodation_New.Child4End = itemPacket_Accommodation.Child4End;
                        itemPacket_Accommodation_New.Child5Begin = itemPacket_Accommodation.Child5Begin;
                        itemPacket_Accommodation_New.Child5End = itemPacket_Accommodation.Child5End;
                        itemPacket_Accommodation_New.Child6Begin = itemPacket_Accommodation.Child6Begin;
                        itemPacket_Accommodation_New.Child6End = itemPacket_Accommodation.Child6End;
                        itemPacket_Accommodation_New.ChildInfo = itemPacket_Accommodation.ChildInfo;
                        itemPacket_Accommodation_New.Value = itemPacket_Accommodation.Value;
                        itemPacket_Accommodation_New.Multiplier = itemPacket_Accommodation.Multiplier;
                        itemPacket_Accommodation_New.PacketRoomTypeId = destRoomType.RecId;

                        // A fresh price list is created for each accommodation, and only the
                        // source accommodation's own prices are copied into it.
                        itemPacket_Accommodation_New.PacketRoomPrices = new List<PacketRoomPrice>();
                        foreach (var itemPacket_Room in itemPacket_Accommodation.PacketRoomPrices)
                        {
                            // A price keeps its links as negated source ids, but its own RecId
                            // comes from the shared temp counter.
                            itemPacket_Accommodation_New.PacketRoomPrices.Add(new PacketRoomPrice()
                            {
                                PacketAccommodationTypeId = itemPacket_Room.PacketAccommodationTypeId * -1,
                                PacketPeriodId = itemPacket_Room.PacketPeriodId * -1,
                                RoomPrice = itemPacket_Room.RoomPrice,
                                RecId = tempRecId,
                                Multiplier = itemPacket_Room.Multiplier,
                                Value = itemPacket_Room.Value,
                                State = State.Added
                            });
                            tempRecId++;

                        }


                        destRoomType.PacketAccommodationTypes.Add(itemPacket_Accommodation_New);
                    }
                    // Only room types not yet in the collection are added. A matched room type,
                    // stored or created above for another source room, is already there.
                    if (!destPacket.PacketSpoRoomTypes.Contains(destRoomType))
                        destPacket.PacketSpoRoomTypes.Add(destRoomType);
                }
            }
            // Plain room types are rebuilt for every packet type. Old ones are flagged Deleted,
            // and each source room type is added as a new record with its room id translated
            // through the HotelRoom matches.
            destPacket.PacketRoomTypes.ForEach(r => r.State = State.Deleted);
            foreach (var itemRoomType in packet.PacketRoomTypes)
            {
                var roomId = definitionMatches.Where(p => p.MatchType == MatchType.HotelRoom && p.SourceId == itemRoomType.HotelRoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                var destRoomType = new PacketRoomType();
                destRoomType.RecId = tempRecId;
                destRoomType.State = State.Added;
                destRoomType.HotelRoomTypeId = roomId;
                tempRecId++;
                destPacket.PacketRoomTypes.Add(destRoomType);
            }
            // Days, free days, adult prices and children all follow the same pattern: flag the
            // existing rows Deleted, then append a copy of each source row with a new temp id and
            // the packet's current RecId.
            destPacket.PacketDays.ForEach(r => r.State = State.Deleted);
            foreach (var itemPacket_Day in packet.PacketDays)
            {
                var itemPacket_Day_New = new PacketDay();
                itemPacket_Day_New.RecId = tempRecId;
                itemPacket_Day_New.State = State.Added;
                itemPacket_Day_New.BeginDay = itemPacket_Day.BeginDay;
                itemPacket_Day_New.EndDay = itemPacket_Day.EndDay;
                itemPacket_Day_New.PacketId = destPacket.RecId;
                destPacket.PacketDays.Add(itemPacket_Day_New);
                tempRecId++;
            }

            // Free days also carry the FreeDay value along with the day range.
            destPacket.PacketFreeDays.ForEach(r => r.State = State.Deleted);
            foreach (var itemPacket_Day in packet.PacketFreeDays)
            {
                var itemPacket_Day_New = new PacketFreeDay();
                itemPacket_Day_New.RecId = tempRecId;
                itemPacket_Day_New.State = State.Added;
                itemPacket_Day_New.BeginDay = itemPacket_Day.BeginDay;
                itemPacket_Day_New.EndDay = itemPacket_Day.EndDay;
                itemPacket_Day_New.FreeDay = itemPacket_Day.FreeDay;
                itemPacket_Day_New.PacketId = destPacket.RecId;
                destPacket.PacketFreeDays.Add(itemPacket_Day_New);
                tempRecId++;
            }

            // The adult count, percent and price are copied unchanged. No id translation is needed
            // here.
            destPacket.PacketAccAdultPrices.ForEach(r => r.State = State.Deleted);
            foreach (var itemPacket_Adult in packet.PacketAccAdultPrices)
            {
                var itemPacket_Adult_New = new PacketAccAdultPrice();
                itemPacket_Adult_New.RecId = tempRecId;
                itemPacket_Adult_New.State = State.Added;
                itemPacket_Adult_New.Adult = itemPacket_Adult.Adult;
                itemPacket_Adult_New.Percent = itemPacket_Adult.Percent;
                itemPacket_Adult_New.Price = itemPacket_Adult.Price;
                itemPacket_Adult_New.PacketId = destPacket.RecId;
                destPacket.PacketAccAdultPrices.Add(itemPacket_Adult_New);
                tempRecId++;
            }

            // All six child fields, the age range and the price are copied from each source row.
            destPacket.PacketChilds.ForEach(r => r.State = State.Deleted);
            foreach (var itemPacket_Child in packet.PacketChilds)
            {
                var itemPacket_Child_New = new PacketChild();
                itemPacket_Child_New.RecId = tempRecId;
                itemPacket_Child_New.State = State.Added;
                itemPacket_Child_New.Child1 = itemPacket_Child.Child1;
                itemPacket_Child_New.Child2 = itemPacket_Child.Child2;
                itemPacket_Child_New.Child3 = itemPacket_Child.Child3;
                itemPacket_Child_New.Child4 = itemPacket_Child.Child4;
                itemPacket_Child_New.Child5 = itemPacket_Child.Child5;
                itemPacket_Child_New.Child6 = itemPacket_Child.Child6;
                itemPacket_Child_New.ChildAgeBegin = itemPacket_Child.ChildAgeBegin;
                itemPacket_Child_New.ChildAgeEnd = itemPacket_Child.ChildAgeEnd;
                itemPacket_Child_New.Price = itemPacket_Child.Price;
                itemPacket_Child_New.PacketId = destPacket.RecId;
                destPacket.PacketChilds.Add(itemPacket_Child_New);
                tempRecId++;
            }

            // A deleted release also flags all of its rooms Deleted, because new releases are
            // built from scratch below and never reuse old rooms.
            foreach (var itemPacket_Release in destPacket.PacketReleases)
            {
                itemPacket_Release.State = State.Deleted;
                itemPacket_Release.PacketReleaseRooms.ForEach(r => r.State = State.Deleted);
            }
            foreach (var itemPacket_Release in packet.PacketReleases)
            {
                var itemPacket_Release_New = new PacketRelease();
                itemPacket_Release_New.RecId = tempRecId;
                itemPacket_Release_New.State = State.Added;
                itemPacket_Release_New.DayNumber = itemPacket_Release.DayNumber;
                itemPacket_Release_New.BeginDate = itemPacket_Release.BeginDate;
                itemPacket_Release_New.EndDate = itemPacket_Release.EndDate;
                itemPacket_Release_New.RoomRemark = itemPacket_Release.RoomRemark;
                itemPacket_Release_New.PacketId = destPacket.RecId;
                tempRecId++;

                foreach (var itemPacket_Room in itemPacket_Release.PacketReleaseRooms)
                {
                    // A release room is copied only if the source packet has an SPO room type with
                    // the same source room id. When the source has no SPO room types, every
                    // release ends up with no rooms.
                    var itemPacket_Room_New = packet.PacketSpoRoomTypes.FirstOrDefault(s => s.HotelRoomTypeId == itemPacket_Room.RoomTypeId);
                    if (itemPacket_Room_New == null) continue;
                    var itemPacket_Room_dest = new PacketReleaseRoom();
                    itemPacket_Room_dest.RecId = tempRecId;
                    // The room links to its new release through the release's temp id. The room
                    // type is translated separately through the HotelRoom matches.
                    itemPacket_Room_dest.ReleaseId = itemPacket_Release_New.RecId;
                    itemPacket_Room_dest.RoomTypeId = definitionMatches.Where(p => p.MatchType == MatchType.HotelRoom && p.SourceId == itemPacket_Room.RoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                    itemPacket_Room_dest.State = State.Added;
                    tempRecId++;
                    itemPacket_Release_New.PacketReleaseRooms.Add(itemPacket_Room_dest);
                }
                destPacket.PacketReleases.Add(itemPacket_Release_New);

            }
            // The whole graph, including the records flagged Deleted, is sent in one call. A
            // non-zero ErrorType means the save failed; the result is then relabelled with the
            // source packet id and queued, and none of the follow-up steps run.
            var paketAram = BelteTixMain.rClient.CopyPacket(destPacket);
            if (paketAram.ErrorType != 0)
            {
                paketAram.RecId = packet.RecId;
                paketAram.Message = BelteTixMain.kelimeKontrol(Name, "Paket Kayıt Edilemedi.Hata:" + paketAram.Message);
                errorMessages.Add(paketAram);
            }
            else
            {
                // The real saved id replaces the temp id. The calls below need it, and so does
                // OpenPacketEdit.
                destPacket.RecId = paketAram.RecId;
                // Only the focused grid row in memory changes here; its SourceId is set to its own
                // RecId. No server call is made.
                sourcePacket.SourceId = sourcePacket.RecId;
                // Operators are filled from the destination contract after the save, which is why
                // the operator lists were left empty above.
                var rg = BelteTixMain.rClient.UpdatePacketOperatorFromContract(destPacket.ContractId.GetValueOrDefault(), destPacket.RecId);
                if (rg.ErrorType != 0)
                {
                    rg.RecId = packet.RecId;
                    rg.Message = BelteTixMain.kelimeKontrol(Name, "Paket Operatörleri Kayıt Edilemedi.Hata:" + rg.Message);
                    errorMessages.Add(rg);
                }

                // Combination packet ids are read from the source side and written against the new
                // destination id. Nothing is sent when the list is empty.
                var packetIdList = client.GetPacketIdListForImportCombination(packet.RecId);
                if(packetIdList.Any())
                {
                    var rwriteResult = BelteTixMain.rClient.UpdatePacketCombinationForImport(destPacket.RecId, packetIdList);
                    if (rwriteResult.ErrorType != 0)
                    {
                        rwriteResult.RecId = packet.RecId;
                        rwriteResult.Message = "Paket Kombinasyonları Kayıt Edilemedi.Hata:" + rwriteResult.Message;
                        errorMessages.Add(rwriteResult);
                    }
                }

                // condition is 0 for every packet type except 6, which uses -2.
                short condition = 0;
                if (destPacket.PacketType == 6)
                {
                    condition = -2;
                }

                // The order entry uses the saved RecId from the save result, together with the
                // hotel id and Extra. A null HotelId or Extra is sent as 0 because of
                // GetValueOrDefault.
                var rResult = BelteTixMain.rClient.PacketOrdersAdd(destPacket.HotelId.GetValueOrDefault(), (short)0, paketAram.RecId, (int)destPacket.Extra.GetValueOrDefault(), condition);
                if (rResult.ErrorType != 0)
                {
                    rResult.RecId = packet.RecId;
                    rResult.Message = BelteTixMain.kelimeKontrol(Name, "Paket Sıralama Kayıt Edilemedi.Hata:" + rResult.Message);
                    errorMessages.Add(rResult);
                }

                // Succeed is recorded once CopyPacket has succeeded, even if the operator,
                // combination or order steps above added errors.
                request = new ContractIntegrationRequest();
                request.Contracts = new List<int> { sourcePacket.RecId };
                request.SendStatus = PacketSendStatus.Succeed;
                request.OperatorId = loginResponse.RecId;
                client.UpdatePacketIntStatusTable(request);

            }


            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }


            // errorMessages is not cleared in this method, so entries already in the list are
            // shown together with any added here. If any entry exists, the packet editor is not
            // opened.
            if (errorMessages.Any())
            {
                CalcDetailEdit calcDetailEdit = new CalcDetailEdit();
                calcDetailEdit.loadGrid = true;
                calcDetailEdit.Owner = this;
                calcDetailEdit.Show(errorMessages, false);
            }
            else
            {
                // The packet is opened for editing only when no errors were collected.
                OpenPacketEdit(destPacket);
            }
        }
    }
}
