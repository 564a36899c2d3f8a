/*
 * Copies the contract focused in the source grid into the target system as a buy contract, then
 * brings over its packets, packet order and sale contract. The focused row's id selects the full
 * source contract from sourceContracts, and definitionMatches translates each source hotel,
 * currency, season, board and room type id into a target id. The target contract is built in
 * memory as a graph of rows tagged Added, Updated or Deleted, with new rows given negative
 * temporary ids, and is sent in one ImportContract call. The status table reached through client
 * is set before the send and set again after it succeeds or fails. errorMessages gathers failures
 * from the later packet steps for display at the end.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Import
{
    public partial class ImportContractForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns early, with nothing changed, when no row is focused, when the row's
        /// IntegrationStatus is not 1, or when the user answers No; each of these checks comes
        /// before the wait form or any service call.
        /// </summary>
        private void ImportContractAuto()
        {
            var bc = (BuyContractInfo)gcv_SourceContract.GetFocusedRow();
            if (bc == null) return;
            if (bc.IntegrationStatus != 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Çaprazlaması eksik"));
                return;
            }
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçilen kontrat ve paketleri aktarılacak.Devam edilsin mi?"), "Dikkat", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;

            // The wait form is shown only if it is not already visible, and the same check guards
            // every later close and reopen in this method.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            // Reset here so messages from an earlier run do not appear in this run's report; it is
            // reset again at the end.
            errorMessages = new List<returnMessage>();

            var newReq = new ContractIntegrationRequest
            {
                Contracts = new List<int> { bc.RecId },
                SendStatus = PacketSendStatus.Gönderiyor,
                OperatorId = loginResponse.RecId
            };
            // Marks the source contract as Gönderiyor before any work is done; later it is moved
            // to Aktarılamadı or Aktarıldı depending on the ImportContract result.
            client.UpdateContractIntStatusTable(newReq);
            // Counter for temporary ids of new rows, starting at the most negative int so the ids
            // stay below zero while counting up. A new contract takes Int32.MinValue, and after
            // the increment below the first new child takes Int32.MinValue + 1, the next one + 2,
            // and so on.
            int recId = Int32.MinValue;
            var generalAuthority = BelteTixMain.AuthorityList.Where(p => p.Code == "Genel").ToList();

            var sourceContract = this.sourceContracts.Where(p => p.RecId == bc.RecId).FirstOrDefault();
            // Each mapping lookup takes the first match of the given type for the source id; when
            // there is no match, FirstOrDefault yields the default of MatchingId.
            var hotelId = definitionMatches.Where(p => p.MatchType == MatchType.Tesis && p.SourceId == sourceContract.HotelId).Select(s => s.MatchingId).FirstOrDefault();
            var currencyId = definitionMatches.Where(p => p.MatchType == MatchType.Currency && p.SourceId == sourceContract.CurrencyId).Select(s => s.MatchingId).FirstOrDefault();
            var seasonId = definitionMatches.Where(p => p.MatchType == MatchType.Season && p.SourceId == sourceContract.SeasonId).Select(s => s.MatchingId).FirstOrDefault();

            // A target contract already linked to this source id is updated in place; otherwise a
            // new one is created.
            var contract = BelteTixMain.rClient.GetContractBySourceId(bc.RecId);

            if (contract != null)
            {
                // An existing contract needs its room types, releases and minimum stays loaded
                // first. The steps below mark those loaded rows as deleted or updated.
                contract.ContractRoomTypes = BelteTixMain.rClient.GetContractRoomType(contract.RecId);
                contract.ContractReleases = BelteTixMain.rClient.GetContractReleaseList(contract.RecId);
                contract.ContractMinStays = BelteTixMain.rClient.GetContractMinStays(contract.RecId);
                // The contract is marked Updated with the current time and user; its child rows
                // are reconciled further down.
                contract.State = State.Updated;
                contract.UpdateDate = DateTime.Now;
                contract.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }
            else
            {
                // A new contract takes the first temporary id and the authority of the general
                // authority row for the Contracts form. Its RecId staying at or below zero later
                // decides whether operator rows are added.
                contract = new Contract()
                {
                    State = State.Added,
                    Authority = generalAuthority.FirstOrDefault(r => r.FormName == "Contracts").RecId,
                    SourceId = sourceContract.RecId,
                    IsApplyForWeb = false,
                    BuySale = 0,
                    HotelId = hotelId,
                    RecId = recId
                };
            }

            // Advanced after the contract whether or not the contract used the value, so no child
            // id can equal a new contract's id.
            recId++;
            // Header fields are copied straight from the source; of these, only season, currency
            // and hotel go through the id mappings.
            contract.Remark           = sourceContract.Remark;
            contract.ExchangeRateType = sourceContract.ExchangeRateType;
            contract.QuotaType        = sourceContract.QuotaType;
            contract.MinStayDay       = sourceContract.MinStayDay;
            contract.OptionDay        = sourceContract.OptionDay;
            contract.PaymentDay       = sourceContract.PaymentDay;
            contract.RoundType        = sourceContract.RoundType;
            contract.ContractDate     = sourceContract.ContractDate;
            contract.ContractDateEnd  = sourceContract.ContractDateEnd;
            contract.AccType          = sourceContract.AccType;
            contract.ChildCalc        = sourceContract.ChildCalc;
            contract.CurrencyRateType = sourceContract.CurrencyRateType;
            contract.StayDateBegin    = sourceContract.StayDateBegin;
            contract.StayDateEnd      = sourceContract.StayDateEnd;
            contract.SeasonId         = seasonId;
            contract.CurrencyId       = currencyId;
            contract.HotelId          = hotelId;
            // Cleared so it can be rebuilt from the board codes in the loop below.
            contract.BoardRemark      = string.Empty;
            contract.ContractRemark   = sourceContract.ContractRemark;

            contract.BoardCosts.ForEach(r => r.State = State.Deleted);//tamamını önce sil
            // Each source board is added anew and its target board code is appended to
            // BoardRemark. With boards whose codes are AI and BB, the remark grows to "AI,BB," and
            // the trim below leaves "AI,BB"; with no boards it stays empty.
            foreach (var it in sourceContract.BoardCosts)
            {
                var boardId = definitionMatches.Where(p => p.MatchType == MatchType.Board && p.SourceId == it.BoardId).Select(s => s.MatchingId).FirstOrDefault();
                var brd = BelteTixMain.BoardList.Where(p => p.RecId == boardId).FirstOrDefault();
                var buy = new BoardCost
                {
                    State = State.Added,
                    BoardId = boardId,
                    MainBoard = it.MainBoard,
                    ContractId = contract.RecId
                };
                contract.BoardRemark += brd.Code + ",";
                contract.BoardCosts.Add(buy);
            }
            contract.BoardRemark = contract.BoardRemark.TrimEnd(',');

            // Room types are matched to the target contract's rows by mapped room type id. A match
            // keeps its row and id, is marked Updated, and has all its periods, accommodation
            // types and prices marked Deleted so the copies added below replace them. A room type
            // with no match gets a new row with the next temporary id.
            foreach (var it in sourceContract.ContractRoomTypes)
            {
                var roomId = definitionMatches.Where(p => p.MatchType == MatchType.RoomType && p.SourceId == it.HotelRoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                var buy = contract.ContractRoomTypes.Where(r => r.HotelRoomTypeId == roomId).FirstOrDefault();
                if (buy == null)
                {
                    buy = new ContractRoomType
                    {
                        RecId = recId,
                        State = State.Added,
                        HotelRoomTypeId = roomId,
                        MaxAdult = it.MaxAdult,
                        MaxChildren = it.MaxChildren,
                        MaxGuest = it.MaxGuest,
                        ContractId = contract.RecId,
                    };
                    recId++;
                }
                else
                {
                    buy.State = State.Updated;
                    buy.ContractPeriods.ForEach(r => r.State = State.Deleted);

                    foreach (var dach in buy.AccommodationTypes)
                    {
                        dach.State = State.Deleted;
                        dach.ContractRoomPrices.ForEach(r => r.State = State.Deleted);
                    }
                }

                // Copied rows take the negated source id as their temporary id, so links between
                // copied rows survive the copy. A source period 42 becomes -42, and a source price
                // pointing at period 42 points at -42 after the negation below; accommodation
                // types follow the same rule.
                foreach (var comd in it.ContractPeriods)
                {
                    var cmd = new ContractPeriod
                    {
                        RecId = comd.RecId * -1,
                        State = State.Added,
                        BeginDate = comd.BeginDate,
                        EndDate = comd.EndDate,
                        BasicRoomPrice = comd.BasicRoomPrice,
                        AccommodationType = comd.AccommodationType,
                        ContractRoomTypeId = buy.RecId
                    };
                    buy.ContractPeriods.Add(cmd);
                }

                foreach (var dach in it.AccommodationTypes)
                {
                    var dac = new AccommodationType
                    {
                        RecId = dach.RecId * -1,
                        State = State.Added,
                        Adult = dach.Adult,
                        Child = dach.Child,
                        Multiplier = dach.Multiplier,
                        Value = dach.Value,
                        Child1Begin = dach.Child1Begin,
                        Child2Begin = dach.Child2Begin,
                        Child3Begin = dach.Child3Begin,
                        Child4Begin = dach.Child4Begin,
                        Child5Begin = dach.Child5Begin,
                        Child6Begin = dach.Child6Begin,
                        Child1End = dach.Child1End,
                        Child2End = dach.Child2End,
                        Child3End = dach.Child3End,
                        Child4End = dach.Child4End,
                        Child5End = dach.Child5End,
                        Child6End = dach.Child6End
                    };
                    // Null period or accommodation type ids stay null; any other id is negated so
                    // that it matches the temporary id of the copied row it refers to.
                    foreach (var com in dach.ContractRoomPrices)
                    {
                        var com2 = new ContractRoomPrice
                        {
                            State = State.Added,
                            RecId = com.RecId * -1,
                            AccommodationTypeId = com.AccommodationTypeId != null ? com.AccommodationTypeId * -1 : null,
                            ContractPeriodId = com.ContractPeriodId != null ? com.ContractPeriodId * -1 : null,
                            RoomPrice = com.RoomPrice,
                            Value = com.Value,
                            Multiplier = com.Multiplier,
                        };
                        dac.ContractRoomPrices.Add(com2);
                    }
                    buy.AccommodationTypes.Add(dac);
                }
                // Only newly created room types are appended; an Updated one is already in
                // contract.ContractRoomTypes.
                if (buy.State != State.Updated)
                    contract.ContractRoomTypes.Add(buy);
            }

            foreach (var release in contract.ContractReleases)//varolanları sil
            {
                // Existing rows are marked rather than removed, so they stay in the graph passed
                // to ImportContract with State.Deleted.
                release.State = State.Deleted;
                release.ConReleaseRooms.ForEach(r => r.State = State.Deleted);
            }
            foreach (var release in sourceContract.ContractReleases) //yeniden ekle
            {
                var bc2 = new ContractRelease
                {
                    RecId = recId,
                    State = State.Added,
                    DayNumber = release.DayNumber,
                    BeginDate = release.BeginDate,
                    EndDate = release.EndDate,
                    RoomRemark = release.RoomRemark,
                    ContractId = contract.RecId
                };
                recId++;
                // A release room is skipped when its source room type is not one of the source
                // contract's room types. Otherwise it takes the mapped room type and uses the
                // release's temporary id as ReleaseId.
                foreach (var r in release.ConReleaseRooms)
                {
                    var roomId = definitionMatches.Where(p => p.MatchType == MatchType.RoomType && p.SourceId == r.RoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                    var hr = sourceContract.ContractRoomTypes.Where(s => s.HotelRoomTypeId == r.RoomTypeId).FirstOrDefault();
                    if(hr == null)
                        continue;

                    var dat = new ConReleaseRoom
                    {
                        RecId = recId,
                        State = State.Added,
                        ReleaseId = bc2.RecId,
                        RoomTypeId = roomId
                    };
                    recId++;
                    bc2.ConReleaseRooms.Add(dat);
                }
                contract.ContractReleases.Add(bc2);
            }
            // Min stays are replaced the same way as releases: old rows are marked Deleted and
            // every source row is added again with new temporary ids.
            contract.ContractMinStays.ForEach(r => r.State = State.Deleted);
            foreach (var it in sourceContract.ContractMinStays)
            {
                // HotelRoomTypeId is mapped only when the source row names a room type; a null
                // source room type stays null.
                int? roomId = definitionMatches.Where(p => p.MatchType == MatchType.RoomType && p.SourceId == it.HotelRoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                var ms = new ContractMinStay
                {
                    RecId = recId,
                    State = State.Added,
                    MinStay = it.MinStay,
                    BeginDate = it.BeginDate,
                    EndDate = it.EndDate,
                    HotelRoomTypeId = it.HotelRoomTypeId != null ? roomId : null,
                    ContractId = contract.RecId,
                };
                recId++;
                ms.ConMinStayRooms = new List<ConMinStayRoom>();
                ms.RoomRemark = it.RoomRemark;
                // Each min stay room points at its parent through the parent's temporary id. That
                // id is assigned before the rooms are built, so MinStayId is already known.
                foreach (var dt in it.ConMinStayRooms)
                {
                    var roomId2 = definitionMatches.Where(p => p.MatchType == MatchType.RoomType && p.SourceId == dt.RoomTypeId).Select(s => s.MatchingId).FirstOrDefault();
                    var bt = new ConMinStayRoom
                    {
                        RecId = recId,
                        State = State.Added,
                        MinStayId = ms.RecId,
                        RoomTypeId = roomId2
                    };
                    recId++;
                    ms.ConMinStayRooms.Add(bt);
                }
                contract.ContractMinStays.Add(ms);
            }

            // True only for a new contract, whose id is still the negative temporary one. It then
            // gets one ContractOperator row and one ContractOperatorList row for this form's
            // operatorId, and OperatorRemark is set to that operator's code. An existing contract
            // gets no operator rows here.
            if (contract.RecId <= 0)
            {
                var op = new ContractOperator
                {
                    ContractId = contract.RecId,
                    OperatorId = this.operatorId,
                    RecId = recId
                };
                recId++;
                op.State = State.Added;
                contract.ContractOperators.Add(op);

                var ol = new ContractOperatorList
                {
                    ContractId = contract.RecId,
                    OperatorId = this.operatorId,
                    RecId = recId
                };
                recId++;
                ol.State = State.Added;
                contract.ContractOperatorLists.Add(ol);
                contract.OperatorRemark = BelteTixMain.operatorList.Where(p=> p.RecId == this.operatorId).Select(s=>s.OperatorCode).FirstOrDefault();
            }

            //referansları 0 a eşitle
            contract.BoardCosts.ForEach(p => p.Contract = null);
            // Object references on the child rows are cleared before the send, leaving each link
            // to rest on the id fields set above. The null checks cover child lists that may be
            // absent.
            contract.ContractIntegrationStatus.ForEach(p => p.Contract = null);
            contract.ContractReleases.ForEach(p => p.Contract = null);
            foreach (var dat in contract.ContractReleases)
            {
                if (dat.ConReleaseRooms != null)
                {
                    dat.ConReleaseRooms.ForEach(p => p.ContractRelease = null);
                }

            }
            contract.ContractRoomTypes.ForEach(p => p.HotelRoomType = null);
            foreach (var dat in contract.ContractRoomTypes)
            {
                if (dat.AccommodationTypes != null)
                {
                    foreach (var aty in dat.AccommodationTypes)
                    {
                        aty.ContractRoomType = null;
                        foreach (var ero in aty.ContractRoomPrices)
                        {
                            ero.AccommodationType = null;
                            ero.ContractPeriod = null;
                        }
                    }
                }

                if (dat.ContractPeriods != null)
                    dat.ContractPeriods.ForEach(p => p.ContractRoomType = null);
            }

            // ImportContract saves the whole graph in one call. Any ErrorType other than NONE ends
            // the import: the wait form is closed, the source contract is marked Aktarılamadı and
            // the returned message is shown.
            var returnMessage = BelteTixMain.rClient.ImportContract(contract);
            if (returnMessage.ErrorType != ErrorType.NONE)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                newReq = new ContractIntegrationRequest
                {
                    Contracts = new List<int> { bc.RecId },
                    SendStatus = PacketSendStatus.Aktarılamadı,
                    OperatorId = loginResponse.RecId
                };
                client.UpdateContractIntStatusTable(newReq);

                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, returnMessage.Message));
                return;
            }

            //kayıt ve güncelleme işlemleri
            contract.RecId = returnMessage.RecId;
            // On success the returned id replaces the temporary one and the source contract's
            // status becomes Aktarıldı.
            newReq = new ContractIntegrationRequest
            {
                Contracts = new List<int> { bc.RecId },
                SendStatus = PacketSendStatus.Aktarıldı,
                OperatorId = loginResponse.RecId
            };
            client.UpdateContractIntStatusTable(newReq);

            // The grid row is updated in memory to point at the saved contract, and its id is
            // added to sourceIds only if it is not already there.
            bc.BuyContractId = returnMessage.RecId;
            bc.SourceId = bc.RecId;
            bc.IntegrationStatus = 1;
            if(!sourceIds.Contains(bc.RecId))
                sourceIds.Add(bc.RecId);

            // The wait form is closed before ContractEdit is opened on the saved contract in
            // Duzeltme mode, and it is reopened afterwards for the packet steps.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            using (var ce = new ContractEdit())
            {
                ce.CallerForm = this;
                ce.ProductType = ProductType.Hotel;
                ce.Show(islemTipi.Duzeltme, returnMessage.RecId);
            }

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            // Packets are requested from client using the source hotel and source contract ids,
            // for the logged-in operator and with status Aktarılamadı; SeasonId and CurrencyId are
            // passed as 0.
            var ios = new List<int> { loginResponse.RecId };
            var request = new PacketRequest
            {
                HotelId = bc.HotelId,
                BuySale = 1,
                Operators = ios,
                SeasonId = 0,
                IsActive = false,
                IntStatus = PacketSendStatus.Aktarılamadı,
                ContractId = bc.RecId,
                CurrencyId = 0,
            };
            var bps = client.GetPacketList(request);
            // The saved contract is fetched again along with the lists loaded below, and each
            // packet is then saved against this reloaded contract through SavePacketAuto.
            contract = BelteTixMain.rClient.GetContract(contract.RecId);

            contract.ContractCancelOperators = BelteTixMain.rClient.GetContractCancelOperator(contract.RecId);
            contract.ContractMarkets = BelteTixMain.rClient.GetContractMarketList(contract.RecId);
            contract.ContractOperatorDifs = BelteTixMain.rClient.GetContractOperatorDif(contract.RecId);
            contract.ContractOperatorLists = BelteTixMain.rClient.GetContractOperatorList(contract.RecId);
            contract.ContractOperators = BelteTixMain.rClient.GetContractOperators(contract.RecId);
            contract.ContractReleases = BelteTixMain.rClient.GetContractReleaseList(contract.RecId);
            
            foreach (var item in bps)
            {
                SavePacketAuto(item, contract);
            }
            // The packet order is read by the source contract id and written to the target by the
            // saved id. A failure here is collected rather than stopping the import.
            var orderList = client.GetPacketsOrdersForContract(bc.RecId);
            var retMsg = BelteTixMain.rClient.SetPacketsOrdersForContract(contract.RecId, orderList);
            if (retMsg.ErrorType != ErrorType.NONE)
                errorMessages.Add(retMsg);

            // ImportSaleContractAuto works from the reloaded buy contract, after its packets and
            // packet order are in place.
            ImportSaleContractAuto(contract);

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            // Collected errors are listed in a CalcDetailEdit form owned by this one; if there are
            // none, a completion message is shown.
            if (errorMessages.Any())
            {
                var f = new CalcDetailEdit();
                f.loadGrid = true;
                f.Owner = this;
                f.Show(errorMessages);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Aktarım tamamlandı"));
            }
            // Cleared after the report so the list holds nothing between runs.
            errorMessages = new List<returnMessage>();
        }
    }
}
