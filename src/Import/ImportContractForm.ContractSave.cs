/*
 * Imports the source contract focused in the grid as a local hotel contract and then carries its
 * packets and packet order over. The row must already be integrated, and no two room matches for
 * its hotel may share a target room type. After confirmation the method marks the integration
 * WaitForDef and loads or creates the local contract. It replaces its boards, room types, releases
 * and minimum stays with copies whose source ids are translated through definitionMatches, then
 * sends it with ImportContract. Success marks the integration Done, updates the row, opens the
 * contract editor and imports the packets, while failure marks it Error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;
using System.Linq;

namespace BelteTix.Import
{
    public partial class ImportContractForm:DevExpress.XtraEditors.XtraForm
    { 
		private void SaveContract()
        {
            // GetFocusedRow returns the bound row object; with no focused row the cast yields null
            // and nothing happens.
            BuyContractInfo bc = (BuyContractInfo)gcv_SourceContract.GetFocusedRow();
            if (bc == null) return;

            // Only rows whose IntegrationStatus is 1 are imported; a successful import sets this
            // same value on the row further down.
            if (bc.IntegrationStatus != 1)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name,"Çaprazlaması eksik"));
                return;
            }

            string mesaj = "";
            // Room matches carry our hotel as their parent: the hotel the contract's hotel is matched to.
            int matchedHotelId = definitionMatches.Where(p => p.MatchType == MatchType.Hotel && p.SourceId == bc.HotelId).Select(s => s.MatchingId).FirstOrDefault();
            // If the hotel has no match, matchedHotelId falls back to 0 and only room matches
            // whose parent is 0 are checked.
            List<DefinitionMatch> roomMatches = definitionMatches.Where(p => p.MatchType == MatchType.RoomType && p.MatchingParentId == matchedHotelId).ToList();
            // Distinct target room types, used to detect one local room type chosen for several
            // source room types.
            List<int> roomIds = roomMatches.GroupBy(p => p.MatchingId).Select(s => s.Key).ToList();

            // Example: three room matches with MatchingIds 10, 10 and 12 give two distinct ids, 3
            // > 2, so the duplicate message is shown and the import stops.
            if (roomMatches.Count() > roomIds.Count())
            {
                mesaj += "-" + bc.RecId + " nolu kontrat oda Çaprazlamalarında mükerrer oda tipi seçilmiş \r\n";
            }
            if (!string.IsNullOrEmpty(mesaj))
            {
                XtraMessageBox.Show(mesaj);
                return;
            }
            DialogResult islemSonucu;
            islemSonucu = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name,"Seçilen kontrat aktarılacak.Devam edilsin mi?"), "Dikkat", MessageBoxButtons.YesNo);
            if (islemSonucu == DialogResult.No) return;
            // The wait form is opened only if it is not already showing, so a nested call does not
            // open it twice.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // Error messages from any earlier save are discarded so this run starts with an empty
            // list.
            errorMessages = new List<returnMessage>();
            // The source contract is flagged WaitForDef before anything is built; the later calls
            // move it on to Error or Done depending on ImportContract.
            ContractIntegrationRequest updIntReq = new ContractIntegrationRequest
            {
                Contracts = new List<int> { bc.RecId },
                SendStatus = PacketSendStatus.WaitForDef
                ,OperatorId=loginResponse.RecId
            };
            client.UpdateContractIntStatusTable(updIntReq);

            // Temporary ids for new records start at int.MinValue and count upward, so they stay
            // negative and cannot clash with stored positive ids.
            int lastid = int.MinValue;

            List<BelteTix.Data.Authority> Authorities = BelteTixMain.AuthorityList.Where(p => p.Code == "Genel").ToList();
           
            
            // The full source contract matching the grid row; its children are what gets copied
            // below.
            BelteTix.Data.Contract hotelContract = sourceContracts.Where(p => p.RecId == bc.RecId).FirstOrDefault();

            // Each lookup translates a source id to the local id; with no matching entry
            // FirstOrDefault returns 0.
            int hotelID = (from item in definitionMatches
                           where item.MatchType == MatchType.Hotel && item.SourceId == hotelContract.HotelId
                           select item.MatchingId).FirstOrDefault();

            int currencyID = (from item in definitionMatches
                              where item.MatchType == MatchType.Currency && item.SourceId == hotelContract.CurrencyId
                              select item.MatchingId).FirstOrDefault();

            int seasonID = (from item in definitionMatches
                            where item.MatchType == MatchType.Season && item.SourceId == hotelContract.SeasonId
                            select item.MatchingId).FirstOrDefault();


            // A contract imported before is found by the source RecId, so repeated imports update
            // the same local contract rather than creating another.
            BelteTix.Data.Contract importContract = BelteTixMain.rClient.GetContractBySourceId(bc.RecId);
            if (importContract!=null)
            {
                // Room types, releases and minimum stays of the existing contract are loaded so
                // they can be reused or marked Deleted below.
                importContract.ContractRoomTypes = BelteTixMain.rClient.GetContractRoomType(importContract.RecId);
                importContract.ContractReleases = BelteTixMain.rClient.GetContractReleaseList(importContract.RecId);
                importContract.ContractMinStays = BelteTixMain.rClient.GetContractMinStays(importContract.RecId);
                // The existing contract is sent back as Modified with the current time and user as
                // update stamp.
                importContract.State = State.Modified;
                importContract.UpdateDate = DateTime.Now;
                importContract.UpdateUser = BelteTixMain.bizimUser.UserCode ;
            }
            else
            { 
                // A new contract gets the Contracts authority from the Genel list, remembers the
                // source RecId for later lookups, and takes the first temporary id, int.MinValue.
                importContract = new BelteTix.Data.Contract { State = State.New };
                importContract.Authority = Authorities.FirstOrDefault(r => r.FormName == "Contracts").RecId;
                importContract.SourceId = hotelContract.RecId;
                importContract.IsApplyForWeb = false;
                importContract.BuySale = 0;
                importContract.HotelId = hotelID;
            
                 importContract.RecId = lastid;
            }
            // The counter advances in both branches, so the next temporary id is int.MinValue + 1
            // even when an existing contract was loaded.
            lastid++;
      

            // Header fields are copied unchanged from the source, while season, currency and hotel
            // below take translated ids.
            importContract.Remark = hotelContract.Remark;
            importContract.ExchangeRateType = hotelContract.ExchangeRateType;
            importContract.QuotaType = hotelContract.QuotaType;
            importContract.MinStayDay = hotelContract.MinStayDay;
            importContract.OptionDay = hotelContract.OptionDay;
            importContract.PaymentDay = hotelContract.PaymentDay;
            importContract.RoundType = hotelContract.RoundType;
            importContract.ContractDate = hotelContract.ContractDate;
            importContract.ContractDateEnd = hotelContract.ContractDateEnd;
            importContract.AccType = hotelContract.AccType;
            importContract.ChildCalc = hotelContract.ChildCalc;
            importContract.CurrencyRateType = hotelContract.CurrencyRateType;
            importContract.StayDateBegin = hotelContract.StayDateBegin;
            importContract.StayDateEnd = hotelContract.StayDateEnd;

            importContract.SeasonId = seasonID;
            importContract.CurrencyId = currencyID;

            importContract.HotelId = hotelID;
            // BoardRemark is cleared so the board loop rebuilds it from scratch instead of
            // appending to the stored text.
            importContract.BoardRemark = string.Empty;
            importContract.ContractRemark = hotelContract.ContractRemark;
            // All current board costs are marked Deleted and a New one is added per source board,
            // so the stored set ends up matching the source.
            importContract.BoardCosts.ForEach(r => r.State = State.Deleted);

            foreach (BelteTix.Data.BoardCost it in hotelContract.BoardCosts)
            {   
                int boardId = (from item in definitionMatches
                               where item.MatchType == MatchType.Board && item.SourceId == it.BoardId
                               select item.MatchingId).FirstOrDefault();
                Board importBoard = BelteTixMain.BoardList.Where(p => p.RecId == boardId).FirstOrDefault();


                // ContractId is the contract's current RecId, which for a new contract is still
                // the temporary negative id.
                BelteTix.Data.BoardCost boardCost = new BoardCost
                {
                    State = State.New,
                    BoardId = boardId,
                    MainBoard = it.MainBoard,
                    ContractId = importContract.RecId
                };
                importContract.BoardRemark += importBoard.Code + ",";
                
                importContract.BoardCosts.Add(boardCost);

                

            }
            // Removes the separator left after the last code, for example "A,B," becomes "A,B".
            importContract.BoardRemark = importContract.BoardRemark.TrimEnd(',');
          
            foreach (BelteTix.Data.ContractRoomType it in hotelContract.ContractRoomTypes)
            { 
                
                int roomId = (from item in definitionMatches
                              where item.MatchType == MatchType.RoomType && item.SourceId == it.HotelRoomTypeId
                              select item.MatchingId).FirstOrDefault();


                // A room type already on the contract with the same translated room type is
                // reused; otherwise a New one with the next temporary id is created.
                BelteTix.Data.ContractRoomType contractRoomType = importContract.ContractRoomTypes.FirstOrDefault(r => r.HotelRoomTypeId == roomId);
               if (contractRoomType== null)
               { 
                    contractRoomType = new BelteTix.Data.ContractRoomType
                    {
                        RecId = lastid,
                        State = State.New
                    };
                    contractRoomType.HotelRoomTypeId = roomId;
                    contractRoomType.MaxAdult = it.MaxAdult;
                    contractRoomType.MaxChildren = it.MaxChildren;
                    contractRoomType.MaxGuest = it.MaxGuest;
                    contractRoomType.ContractId = importContract.RecId;
                lastid++;
                }
                else
                { 
                // On a reused room type the old periods, accommodation types and their prices are
                // marked Deleted; the copies added below sit beside them as New records.
                contractRoomType.State = State.Modified;
                contractRoomType.ContractPeriods.ForEach(r => r.State = State.Deleted);

                foreach (BelteTix.Data.AccommodationType item in contractRoomType.AccommodationTypes)
                {
                     item.State = State.Deleted;
                item.ContractRoomPrices.ForEach(r => r.State = State.Deleted);
                }
                }

                // Periods take the negated source RecId, for example 57 becomes -57, so prices
                // copied below can point at them by negating their own ContractPeriodId.
                foreach (BelteTix.Data.ContractPeriod itp in it.ContractPeriods)
                {
                    BelteTix.Data.ContractPeriod contractPeriod = new BelteTix.Data.ContractPeriod
                    {
                        RecId = itp.RecId * (-1),
                        State = State.New
                    };
                    contractPeriod.BeginDate = itp.BeginDate;
                    contractPeriod.EndDate = itp.EndDate;
                    contractPeriod.BasicRoomPrice = itp.BasicRoomPrice;
                    contractPeriod.AccommodationType = itp.AccommodationType;
                    contractPeriod.ContractRoomTypeId = contractRoomType.RecId;
                    contractRoomType.ContractPeriods.Add(contractPeriod);
                }

                foreach (BelteTix.Data.AccommodationType item in it.AccommodationTypes)
                {
                    BelteTix.Data.AccommodationType accommodationType = new BelteTix.Data.AccommodationType();

                    // Accommodation types are negated in the same way, so a source price with
                    // AccommodationTypeId 12 links to the copy whose RecId is -12.
                    accommodationType.RecId = item.RecId * (-1);
                    accommodationType.State = State.New;
                    accommodationType.Adult = item.Adult;
                    accommodationType.Child = item.Child;
                    accommodationType.Multiplier = item.Multiplier;
                    accommodationType.Value = item.Value;
                    accommodationType.Child1Begin = item.Child1Begin;
                    accommodationType.Child2Begin = item.Child2Begin;
                    accommodationType.Child3Begin = item.Child3Begin;
                    accommodationType.Child4Begin = item.Child4Begin;
                    accommodationType.Child5Begin = item.Child5Begin;
                    accommodationType.Child6Begin = item.Child6Begin;
                    accommodationType.Child1End = item.Child1End;
                    accommodationType.Child2End = item.Child2End;
                    accommodationType.Child3End = item.Child3End;
                    accommodationType.Child4End = item.Child4End;
                    accommodationType.Child5End = item.Child5End;
                    accommodationType.Child6End = item.Child6End;

                    foreach (BelteTix.Data.ContractRoomPrice item1 in item.ContractRoomPrices)
                    {
                        BelteTix.Data.ContractRoomPrice contractRoomPrice = new BelteTix.Data.ContractRoomPrice
                        {
                            State = State.New,
                            RecId = item1.RecId * (-1),
                            AccommodationTypeId = item1.AccommodationTypeId == null ? null : item1.AccommodationTypeId * (-1),
                            ContractPeriodId = item1.ContractPeriodId == null ? null : item1.ContractPeriodId * (-1),
                            RoomPrice = item1.RoomPrice,
                            Value = item1.Value,
                            Multiplier = item1.Multiplier
                        };


                        accommodationType.ContractRoomPrices.Add(contractRoomPrice);
                    }
                    contractRoomType.AccommodationTypes.Add(accommodationType);
                }
                // Reused room types are already in the contract's list and are changed in place,
                // so only newly created ones are appended.
                if (contractRoomType.State!= State.Modified)
                importContract.ContractRoomTypes.Add(contractRoomType);

            }

            // Old releases and their rooms are marked Deleted before the new ones are added; in
            // the other order the new releases would be marked Deleted too.
            foreach (BelteTix.Data.ContractRelease it in importContract.ContractReleases)
            {
                it.State = State.Deleted;
                it.ConReleaseRooms.ForEach(r => r.State = State.Deleted);
            }

            foreach (BelteTix.Data.ContractRelease its in hotelContract.ContractReleases)
            { 
                BelteTix.Data.ContractRelease contractRelease = new BelteTix.Data.ContractRelease
                {
                    RecId = lastid,
                    State = State.New
                };

                contractRelease.DayNumber = its.DayNumber;
                contractRelease.BeginDate = its.BeginDate;
                contractRelease.EndDate = its.EndDate;
                contractRelease.RoomRemark = its.RoomRemark;
                contractRelease.ContractId = importContract.RecId;
                lastid++;

                // Each release room's source room type is translated through the room type
                // matches.
                foreach (BelteTix.Data.ConReleaseRoom it in its.ConReleaseRooms)
                {
                    int roomId = (from item in definitionMatches
                                  where item.MatchType == MatchType.RoomType && item.SourceId == it.RoomTypeId
                                  select item.MatchingId).FirstOrDefault();

                    // A release room is kept only if its translated room type is among the
                    // contract's room types, including the ones added above; others are skipped.
                    BelteTix.Data.ContractRoomType importRoomType = importContract.ContractRoomTypes.FirstOrDefault(s => s.HotelRoomTypeId == roomId);
                    if (importRoomType == null) continue;

                    // ReleaseId is the temporary id of the release just built, which keeps the
                    // room attached to it.
                    BelteTix.Data.ConReleaseRoom contractReleaseRoom = new BelteTix.Data.ConReleaseRoom
                    {
                        RecId = lastid,
                        ReleaseId = contractRelease.RecId,
                        RoomTypeId = roomId,
                        State = State.New
                    };
                    lastid++;
                    contractRelease.ConReleaseRooms.Add(contractReleaseRoom);
                }
                importContract.ContractReleases.Add(contractRelease);
            }

            // As with releases, existing minimum stays are marked Deleted first so that the New
            // ones added in the loop keep their state.
            importContract.ContractMinStays.ForEach(r => r.State = State.Deleted);
            foreach (BelteTix.Data.ContractMinStay it in hotelContract.ContractMinStays)
            {
                // The room type match for the minimum stay's room; when none exists the int
                // MatchingId falls back to 0.
                int? MarketId = definitionMatches.Where(p => p.MatchType == MatchType.RoomType
                                && p.SourceId == it.HotelRoomTypeId).Select(s => s.MatchingId).FirstOrDefault();

                BelteTix.Data.ContractMinStay contractMinStay = new BelteTix.Data.ContractMinStay
                {
                    RecId = lastid,
                    State = State.New
                };
                contractMinStay.MinStay = it.MinStay;
                contractMinStay.BeginDate = it.BeginDate;
                contractMinStay.EndDate = it.EndDate;
                // A minimum stay without a room type keeps null; otherwise it gets the translated
                // id.
                contractMinStay.HotelRoomTypeId = it.HotelRoomTypeId == null ? null : MarketId;
                contractMinStay.ContractId = importContract.RecId;
                lastid++;
                // The room list is started empty and filled only with translated copies of the
                // source rooms.
                contractMinStay.ConMinStayRooms = new List<ConMinStayRoom>();
                contractMinStay.RoomRemark = it.RoomRemark;

                // Unlike release rooms, minimum stay rooms are added even if their translated room
                // type is not on the contract.
                foreach (BelteTix.Data.ConMinStayRoom it1 in it.ConMinStayRooms)
                {

                    int roomId = (from item in definitionMatches
                                  where item.MatchType == MatchType.RoomType && item.SourceId == it1.RoomTypeId
                                  select item.MatchingId).FirstOrDefault();

                    // MinStayId is the parent's temporary id, so each room stays attached to its
                    // minimum stay.
                    BelteTix.Data.ConMinStayRoom contractMinStayRoom = new BelteTix.Data.ConMinStayRoom
                    {
                        RecId = lastid,
                        MinStayId = contractMinStay.RecId,
                        RoomTypeId = roomId,
                        State = State.New
                    };


                    lastid++;
                    contractMinStay.ConMinStayRooms.Add(contractMinStayRoom);
                }
                importContract.ContractMinStays.Add(contractMinStay);
            }

            // A contract created above still carries its negative temporary id, so it takes this
            // branch and is given the form's operator in both operator collections and the
            // operator remark.
            if (importContract.RecId <= 0)
            {
                BelteTix.Data.ContractOperator contractOperator = new BelteTix.Data.ContractOperator();
                contractOperator.ContractId= importContract.RecId ;
                contractOperator.OperatorId = operatorId;
                contractOperator.RecId = lastid;
                lastid++;

                contractOperator.State = State.New;
                importContract.ContractOperators.Add(contractOperator);

                BelteTix.Data.ContractOperatorList contractOperatorList = new BelteTix.Data.ContractOperatorList();
                contractOperatorList.ContractId = importContract.RecId;
                contractOperatorList.OperatorId = operatorId;
                contractOperatorList.RecId = lastid;
                lastid++;
                contractOperatorList.State = State.New;
                importContract.ContractOperatorLists.Add(contractOperatorList);

                importContract.OperatorRemark = BelteTixMain.operatorList.Where(p => p.RecId == operatorId).Select(s => s.OperatorCode).FirstOrDefault();
            }

            // The whole graph, with New, Modified and Deleted states, is sent in one call; an
            // ErrorType other than 0 means failure.
            returnMessage rtrn = BelteTixMain.rClient.ImportContract(importContract);

            // On failure the wait form is closed, the source contract is flagged Error and the
            // returned message is shown.
            if (rtrn.ErrorType!=0)
            { 
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                updIntReq = new ContractIntegrationRequest
                {
                    Contracts = new List<int> { bc.RecId },
                    SendStatus = PacketSendStatus.Error
                    ,OperatorId=loginResponse.RecId
                };
                client.UpdateContractIntStatusTable(updIntReq);
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name,rtrn.Message));
            }
            else
            { 
            // The id returned by the server replaces the temporary one, and the source contract is
            // flagged Done.
            importContract.RecId = rtrn.RecId;
            updIntReq = new ContractIntegrationRequest
            {
                Contracts = new List<int> { bc.RecId },
                SendStatus = PacketSendStatus.Done
                ,OperatorId=loginResponse.RecId
            };
            client.UpdateContractIntStatusTable(updIntReq);

            // The grid row is updated in memory to point at the new local contract and to count as
            // integrated, and its id is added to sourceIds only once.
            bc.BuyContractId = rtrn.RecId;
            bc.SourceId = bc.RecId;
            bc.IntegrationStatus = 1;
            if (!sourceIds.Contains(bc.RecId)) sourceIds.Add(bc.RecId);

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
           

            // The editor is opened on the stored contract using the id the server returned.
            using (ContractEdit frmContract = new ContractEdit())
            {
                frmContract.CallerForm = this;
                frmContract.ProductType = ProductType.Hotel;
                frmContract.Show(islemTipi.Duzeltme, rtrn.RecId, 0);
            }

           
                List<int> operators = new List<int>() { loginResponse.RecId };
                // Requests the packets of the source contract for the logged-in operator and this
                // hotel.
                PacketRequest packReq = new PacketRequest
                {
                    HotelId = bc.HotelId,
                    BuySale = 1,
                    Operators = operators,
                    SeasonId = 0,
                    IsActive = false,
                    ContractId = bc.RecId,
                    CurrencyId=0
                };
                packReq.IntStatus = PacketSendStatus.Error;
                List<BelteTix.Data.BuyPacketInfo> packInfos = client.GetPacketList(packReq);
                // The contract is read back from the server, together with its cancel operators,
                // markets, operator differences and operator lists. This way SavePacketAuto works
                // on the stored records instead of the temporary graph built above.
                importContract = BelteTixMain.rClient.GetContract(rtrn.RecId);

                importContract.ContractCancelOperators = BelteTixMain.rClient.GetContractCancelOperator(importContract.RecId);
                importContract.ContractMarkets = BelteTixMain.rClient.GetContractMarketList(importContract.RecId);
                importContract.ContractOperatorDifs = BelteTixMain.rClient.GetContractOperatorDif(importContract.RecId);
                importContract.ContractOperatorLists = BelteTixMain.rClient.GetContractOperatorList(importContract.RecId);
                importContract.ContractOperators = BelteTixMain.rClient.GetContractOperators(importContract.RecId);

                // Each source packet is imported against the reloaded contract.
                foreach (BuyPacketInfo item in packInfos)
                {
                    SavePacketAuto(item, importContract);
                }

                // The packet order of the source contract is applied to the new contract; a null
                // result is treated as success.
                var packOrderList = client.GetPacketsOrdersForContract(bc.RecId);                
                returnMessage rtrn1 = BelteTixMain.rClient.SetPacketsOrdersForContract(importContract.RecId, packOrderList);
                if (rtrn1 != null && rtrn1.ErrorType != 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rtrn1.Message));
                }
            }
            // This final close covers both branches, and the visibility check keeps it from
            // closing a wait form already closed above.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }


        }
	}
}
