/*
 * Copies a source sale packet, re-read from the server, onto a target packet that is either
 * re-read for update or newly built, then saves the target and its follow-up data through the
 * service client. Scalar fields are copied one by one. For each child collection, the target's
 * existing rows are marked Deleted and fresh Added copies of the source rows are appended, so one
 * graph carries both the removals and the replacements. New rows get temporary negative ids from a
 * shared counter, and SPO periods and accommodation types are keyed by their negated source ids so
 * that copied prices can still point at them. Back-references are cleared before the save, and
 * only after CopyPacket succeeds are operators, combinations and ordering written against the new
 * id; each failure goes into errorMessages under the source packet's id instead of being thrown.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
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
        /// Only the RecId values of sp and tp are used on entry; both objects are replaced by fresh
        /// server reads or a new packet before any other field is read, and a tp RecId of 0 or less
        /// means the target still has to be created.
        /// </summary>
        void SaveSalePacketAuto(BelteTix.Data.Packet sp, BelteTix.Data.Packet tp, BelteTix.Data.Contract con)
        {
            // The check keeps a second wait form from being opened when the splash is already
            // showing.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // Only authorities with Code "Genel" are kept; the new-target branch picks one of
            // these by FormName.
            List<Authority> ayetkiler = BelteTixMain.AuthorityList.Where(p => p.Code == "Genel").ToList();
            // Each n++ hands out the current value and then advances, so temporary ids run
            // int.MinValue, int.MinValue + 1 and so on, all negative, which is how rows created in
            // this call are told apart from stored ones.
            int n = int.MinValue;


            // Re-reading gives the current server copy of the source, and its child collections
            // are the ones copied below.
            sp = BelteTixMain.rClient.GetPacket(sp.RecId);
            returnMessage retMes;
            if (tp.RecId > 0)
            {
                tp = BelteTixMain.rClient.GetPacket(tp.RecId);
                // An existing target is reused, so its stored RecId stays and its current child
                // rows are available to be marked Deleted.
                tp.State = State.Updated;
                tp.UpdateDate = DateTime.Now;
                tp.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }
            else
            {
                // The new target's RecId from n is temporary; it is used as PacketId for the
                // children created below and is replaced by the id returned from CopyPacket.
                tp = new BelteTix.Data.Packet();
                tp.RecId = n++;
                tp.State = State.Added;
                // Authority follows PacketType: 0 Spoes, 1 EB, 2 KB, 3 DAY, 4 OP, 6 BoardCost; any
                // other type, including null, leaves Authority unset here.
                if (sp.PacketType == 0) tp.Authority = ayetkiler.FirstOrDefault(r => r.FormName == "Spoes").RecId;
                if (sp.PacketType == 2) tp.Authority = ayetkiler.FirstOrDefault(r => r.FormName == "KB").RecId;
                if (sp.PacketType == 1) tp.Authority = ayetkiler.FirstOrDefault(r => r.FormName == "EB").RecId;
                if (sp.PacketType == 3) tp.Authority = ayetkiler.FirstOrDefault(r => r.FormName == "DAY").RecId;
                if (sp.PacketType == 4) tp.Authority = ayetkiler.FirstOrDefault(r => r.FormName == "OP").RecId;
                if (sp.PacketType == 6) tp.Authority = ayetkiler.FirstOrDefault(r => r.FormName == "BoardCost").RecId;
            }
            // Each copied field needs its own line, so a Packet field that should follow the
            // source but is not listed here keeps the target's old value or its default.
            tp.StayDateBegin = sp.StayDateBegin;
            tp.StayDateEnd = sp.StayDateEnd;
            tp.CheckinDateBegin = sp.CheckinDateBegin;
            tp.CheckinDateEnd = sp.CheckinDateEnd;
            tp.SalesDateBegin = sp.SalesDateBegin;
            tp.SalesDateEnd = sp.SalesDateEnd;
            tp.StayDaysBegin = sp.StayDaysBegin;
            tp.StayDaysEnd = sp.StayDaysEnd;
            tp.Remark = sp.Remark;
            tp.PacketName = sp.PacketName;
            tp.PacketPercent = sp.PacketPercent;
            tp.PacketStyle = sp.PacketStyle;
            tp.PacketType = sp.PacketType;
            tp.PayAmount = sp.PayAmount;
            tp.PayDate = sp.PayDate;
            tp.PayPercent = sp.PayPercent;
            tp.QuotaType = sp.QuotaType;
            tp.rollingDay = sp.rollingDay;
            tp.RoomPax = sp.RoomPax;
            tp.RoomPaxPercent = sp.RoomPaxPercent;
            tp.RoomPaxPrice = sp.RoomPaxPrice;
            tp.RoundType = sp.RoundType;
            tp.Saturday = sp.Saturday;
            tp.Sunday = sp.Sunday;
            tp.Monday = sp.Monday;
            tp.Thursday = sp.Thursday;
            tp.Tuesday = sp.Tuesday;
            tp.Wednesday = sp.Wednesday;
            tp.Friday = sp.Friday;
            tp.GrossTotal = sp.GrossTotal;
            // Hotel and contract come from con rather than from the source, so the target belongs
            // to the contract being imported; SourceId records the packet it was copied from.
            tp.HotelId = con.HotelId;
            tp.ContractId = con.RecId;
            tp.SourceId = sp.RecId;
            tp.WithChild = sp.WithChild;
            tp.WithContract = sp.WithContract;
            tp.Selected = sp.Selected;
            tp.MaxCheckOutDate = sp.MaxCheckOutDate;
            // SaveDate takes the date only, while UpdateDate above takes the full current time.
            tp.SaveDate = System.DateTime.Today;
            tp.AddDiscount = sp.AddDiscount;
            tp.CalcStyle = sp.CalcStyle;
            tp.CalcType = sp.CalcType;
            tp.AdultAge = sp.AdultAge;
            tp.DayType = sp.DayType;
            tp.Extra = sp.Extra;
            tp.AdultAgeEnd = sp.AdultAgeEnd;
            // BuySale is fixed to 1 for every target, whatever the source holds.
            tp.BuySale = 1;
            tp.BoardId = sp.BoardId;
            tp.BoardSelect = sp.BoardSelect;
            tp.SpoRemark = sp.SpoRemark;

            // Operator, market and cancel-operator lists are replaced with empty lists, so none of
            // the target's earlier entries go into the saved graph; operators are written
            // afterwards by UpdatePacketOperatorFromContract once the saved id is known.
            tp.PacketCancelOperators = new List<PacketCancelOperator>();
            tp.PacketMarkets = new List<PacketMarket>();
            tp.PacketOperatorGroups = new List<PacketOperatorGroup>();
            tp.PacketOperatorLists = new List<PacketOperatorList>();
            tp.PacketOperators = new List<PacketOperator>();
            tp.PackettOperatorDifs = new List<PackettOperatorDif>();
            tp.OptionDay = sp.OptionDay;

            // Existing rows stay in the list marked Deleted so the save can remove them, and the
            // copies follow marked Added; room types, days, free days, adult prices, children and
            // releases below use the same pattern.
            tp.PacketBoardCosts.ForEach(r => r.State = State.Deleted);
            foreach (PacketBoardCost bCost in sp.PacketBoardCosts)
            {
                PacketBoardCost newBoardCost = new PacketBoardCost()
                {
                    RecId = n++,
                    State = State.Added,
                    BoardCostId = bCost.BoardCostId,
                    PacketId = tp.RecId
                };

                tp.PacketBoardCosts.Add(newBoardCost);
            }
            // SPO room types, periods and accommodation prices are copied only when PacketType is
            // null or 0.
            if ((sp.PacketType ?? 0) == 0)
            {
                // The markup percentage is the hotel's IntegrationMarkUp; it is 0 when the hotel
                // is not in hotelList or has no markup, and then the markup step below is skipped.
                double oran = BelteTixMain.hotelList.Where(p => p.RecId == tp.HotelId).Select(s => s.IntegrationMarkUp ?? 0).FirstOrDefault();
                foreach (PacketSpoRoomType ppSpo in sp.PacketSpoRoomTypes)
                {
                    // Rows are matched on HotelRoomTypeId, so a stored SPO row for the same room
                    // type is reused instead of duplicated.
                    PacketSpoRoomType spo = tp.PacketSpoRoomTypes.FirstOrDefault(r => r.HotelRoomTypeId == ppSpo.HotelRoomTypeId);
                    if (spo == null)
                    {
                        spo = new PacketSpoRoomType()
                        {
                            RecId = n++,
                            State = State.Added,
                            PacketId = tp.RecId,
                            HotelRoomTypeId = ppSpo.HotelRoomTypeId,
                            MaxAdult = ppSpo.MaxAdult,
                            MaxChildren = ppSpo.MaxChildren,
                            MaxGuest = ppSpo.MaxGuest
                        };
                    }
                    else
                    {
                        // A reused row keeps its RecId and is marked Updated, while its periods,
                        // accommodation types and their prices are marked Deleted; the new copies
                        // are appended to these same lists below.
                        spo.State = State.Updated;
                        spo.PacketPeriods.ForEach(r => r.State = State.Deleted);
                        foreach (PacketAccommodationType accType in spo.PacketAccommodationTypes)
                        {
                            accType.State = State.Deleted;
                            accType.PacketRoomPrices.ForEach(r => r.State = State.Deleted);
                        }
                    }
                    foreach (PacketPeriod p in ppSpo.PacketPeriods)
                    {
                        // RecId is the negated source id so copied prices can find this period;
                        // PacketRoomTypeId is spo.RecId, a temporary negative value for a new row
                        // or the stored id for a reused one.
                        PacketPeriod tpp = new PacketPeriod()
                        {
                            State = State.Added,
                            BeginDate = p.BeginDate,
                            EndDate = p.EndDate,
                            BasicRoomPrice = p.BasicRoomPrice,
                            PacketRoomTypeId = spo.RecId,
                            RecId = p.RecId * -1,
                            AccommodationType = p.AccommodationType
                        };
                        // Only BasicRoomPrice is marked up, not the RoomPrice of the copied
                        // prices. With 120 and a markup of 15, the step gives 120 / 100 * 15 = 18,
                        // so 138; with 99.99 and 7.5 it gives 7.49925 + 99.99 = 107.48925, which
                        // rounds to 107.49 away from zero.
                        if (oran > 0)
                        {
                            tpp.BasicRoomPrice = Convert.ToDouble((tpp.BasicRoomPrice / 100) * oran) + tpp.BasicRoomPrice;
                            tpp.BasicRoomPrice = Math.Round(tpp.BasicRoomPrice ?? 0, 2, MidpointRounding.AwayFromZero);
                        }
                        spo.PacketPeriods.Add(tpp);
                    }
                    foreach (PacketAccommodationType packAcc in ppSpo.PacketAccommodationTypes)
                    {
                        // As with periods, the negated source id is the key that copied prices use
                        // to reach this accommodation type.
                        PacketAccommodationType tpAcc = new PacketAccommodationType()
                        {
                            State = State.Added,
                            RecId = packAcc.RecId * -1,
                            Adult = packAcc.Adult,
                            Child = packAcc.Child,
                            Child1Begin = packAcc.Child1Begin,
                            Child1End = packAcc.Child1End,
                            Child2Begin = packAcc.Child2Begin,
                            Child2End = packAcc.Child2End,
                            Child3Begin = packAcc.Child3Begin,
                            Child3End = packAcc.Child3End,
                            Child4Begin = packAcc.Child4Begin,
                            Child4End = packAcc.Child4End,
                            Child5Begin = packAcc.Child5Begin,
                            Child5End = packAcc.Child5End,
                            Child6Begin = packAcc.Child6Begin,
                            Child6End = packAcc.Child6End,
                            ChildInfo = packAcc.ChildInfo,
                            Value = packAcc.Value,
                            Multiplier = packAcc.Multiplier,
                            PacketRoomTypeId = spo.RecId,
                            PacketRoomPrices = new List<PacketRoomPrice>()
                        };
                        foreach (PacketRoomPrice packPrice in packAcc.PacketRoomPrices)
                        {
                            // Negating both foreign ids points each copy at the copied rows: a
                            // source price that referenced period 57 and accommodation type 12 now
                            // references -57 and -12, the RecIds given to those copies above.
                            PacketRoomPrice tpPrice = new PacketRoomPrice()
                            {
                                PacketAccommodationTypeId = packPrice.PacketAccommodationTypeId * -1,
                                PacketPeriodId = packPrice.PacketPeriodId * -1,
                                RoomPrice = packPrice.RoomPrice,
                                RecId = n++,
                                Multiplier = packPrice.Multiplier,
                                Value = packPrice.Value,
                                State = State.Added
                            };
                            tpAcc.PacketRoomPrices.Add(tpPrice);
                        }
                        spo.PacketAccommodationTypes.Add(tpAcc);
                    }
                    // Only rows created in this call have an id of 0 or less and need adding; a
                    // reused row was found in tp.PacketSpoRoomTypes and is already there.
                    if (spo.RecId <= 0)
                        tp.PacketSpoRoomTypes.Add(spo);
                }
            }
            // Plain room types are always recreated rather than matched, and the copies get no
            // PacketId here.
            tp.PacketRoomTypes.ForEach(r => r.State = State.Deleted);
            foreach (PacketRoomType ppR in sp.PacketRoomTypes)
            {
                PacketRoomType pr = new PacketRoomType()
                {
                    RecId = n++,
                    State = State.Added,
                    HotelRoomTypeId = ppR.HotelRoomTypeId,
                };
                tp.PacketRoomTypes.Add(pr);
            }
            tp.PacketDays.ForEach(r => r.State = State.Deleted);
            foreach (PacketDay day in sp.PacketDays)
            {
                PacketDay oDay = new PacketDay()
                {
                    RecId = n++,
                    State = State.Added,
                    BeginDay = day.BeginDay,
                    EndDay = day.EndDay,
                    PacketId = tp.RecId
                };
                tp.PacketDays.Add(oDay);
            }
            tp.PacketFreeDays.ForEach(r => r.State = State.Deleted);
            foreach (PacketFreeDay fDay in sp.PacketFreeDays)
            {
                PacketFreeDay oFree = new PacketFreeDay()
                {
                    RecId = n++,
                    State = State.Added,
                    BeginDay = fDay.BeginDay,
                    EndDay = fDay.EndDay,
                    FreeDay = fDay.FreeDay,
                    PacketId = tp.RecId
                };
                tp.PacketFreeDays.Add(oFree);
            }
            tp.PacketAccAdultPrices.ForEach(r => r.State = State.Deleted);
            foreach (PacketAccAdultPrice pAPrice in sp.PacketAccAdultPrices)
            {
                PacketAccAdultPrice packAPrice = new PacketAccAdultPrice()
                {
                    RecId = n++,
                    State = State.Added,
                    Adult = pAPrice.Adult,
                    Percent = pAPrice.Percent,
                    Price = pAPrice.Price,
                    PacketId = tp.RecId
                };
                tp.PacketAccAdultPrices.Add(packAPrice);
            }
            tp.PacketChilds.ForEach(r => r.State = State.Deleted);
            foreach (PacketChild pC in sp.PacketChilds)
            {
                PacketChild pChild = new PacketChild()
                {
                    RecId = n++,
                    State = State.Added,
                    Child1 = pC.Child1,
                    Child2 = pC.Child2,
                    Child3 = pC.Child3,
                    Child4 = pC.Child4,
                    Child5 = pC.Child5,
                    Child6 = pC.Child6,
                    ChildAgeBegin = pC.ChildAgeBegin,
                    ChildAgeEnd = pC.ChildAgeEnd,
                    Price = pC.Price,
                    PacketId = tp.RecId
                };
                tp.PacketChilds.Add(pChild);
            }
            // Marking a release Deleted also marks each of its rooms, since they go with the
            // release.
            foreach (PacketRelease oPack in tp.PacketReleases)
            {
                oPack.State = State.Deleted;
                oPack.PacketReleaseRooms.ForEach(r => r.State = State.Deleted);
            }
            foreach (PacketRelease rel in sp.PacketReleases)
            {
                PacketRelease pRelease = new PacketRelease()
                {
                    RecId = n++,
                    State = State.Added,
                    DayNumber = rel.DayNumber,
                    BeginDate = rel.BeginDate,
                    EndDate = rel.EndDate,
                    RoomRemark = rel.RoomRemark,
                    PacketId = tp.RecId
                };
                foreach (PacketReleaseRoom pRoom in rel.PacketReleaseRooms)
                {
                    // A release room is copied only when the source has an SPO room type with the
                    // same HotelRoomTypeId; when the source has no SPO room types, every release
                    // is copied with no rooms.
                    PacketSpoRoomType pRoomType = sp.PacketSpoRoomTypes.FirstOrDefault(s => s.HotelRoomTypeId == pRoom.RoomTypeId);
                    if (pRoomType == null) continue;
                    PacketReleaseRoom pRelRoom = new PacketReleaseRoom()
                    {
                        RecId = n++,
                        State = State.Added,
                        ReleaseId = pRelease.RecId,
                        RoomTypeId = pRoom.RoomTypeId
                    };
                    pRelease.PacketReleaseRooms.Add(pRelRoom);
                }
                tp.PacketReleases.Add(pRelease);
            }


            #region bizim tp içindeki ilişkilileri sil. save ederken bunlar null gitsin.
            // Clearing each child's Packet reference and the room types' back-collections leaves
            // the graph sent to CopyPacket without links back up to the parent, as the region
            // title asks; the children stay in their lists.
            tp.PacketBoardCosts.ForEach(p => p.Packet = null);
            tp.PacketChilds.ForEach(p => p.Packet = null);
            tp.PacketDays.ForEach(p => p.Packet = null);
            tp.PacketFreeDays.ForEach(p => p.Packet = null);
            tp.PacketMarkets.ForEach(p => p.Packet = null);
            tp.PacketOperatorGroups.ForEach(p => p.Packet = null);
            tp.PacketOperators.ForEach(p => p.Packet = null);
            tp.PacketChilds.ForEach(p => p.Packet = null);
            tp.PacketReleases.ForEach(p => p.Packet = null);
            tp.PacketAccAdultPrices.ForEach(p => p.Packet = null);
            tp.PacketCancelOperators.ForEach(p => p.Packet = null);
            tp.PacketIntegrationStatus.ForEach(p => p.Packet = null);
            tp.PacketMarkets.ForEach(p => p.Packet = null);
            tp.PacketSpoRoomTypes.ForEach(p => p.Packet = null);
            tp.PackettOperatorDifs.ForEach(p => p.Packet = null);
            tp.PacketCombinations.ForEach(p => p.Packet = null);
            tp.PacketHotelFormGroups.ForEach(p => p.Packet = null);
            tp.PacketHotelLists.ForEach(p => p.Packet = null);
            tp.PacketHotelRegions.ForEach(p => p.Packet = null);
            tp.PacketRoomTypes.ForEach(p => p.Packet = null);
            // Room type rows can also reach packets through HotelRoomType, so those collections
            // are cleared as well.
            foreach (PacketRoomType tpPr in tp.PacketRoomTypes)
            {
                if (tpPr.HotelRoomType != null)
                {
                    tpPr.HotelRoomType.PacketRoomTypes = null;
                }
            }
            foreach (PacketSpoRoomType tpRt in tp.PacketSpoRoomTypes)
            {
                if (tpRt.HotelRoomType != null)
                {
                    tpRt.HotelRoomType.PacketRoomTypes = null;
                    tpRt.HotelRoomType.PacketSpoRoomTypes = null;
                }
                // Prices are detached from both their accommodation type and their period, because
                // either one links back into the same room type.
                if (tpRt.PacketAccommodationTypes != null)
                {
                    tpRt.PacketAccommodationTypes.ForEach(p => p.PacketSpoRoomType = null);
                    foreach (PacketAccommodationType accT in tpRt.PacketAccommodationTypes)
                    {
                        accT.PacketRoomPrices.ForEach(p => p.PacketAccommodationType = null);
                        accT.PacketRoomPrices.ForEach(p => p.PacketPeriod = null);
                    }
                }
                tpRt.PacketPeriods.ForEach(p => p.PacketSpoRoomType = null);
            }
            #endregion

            // The whole graph, with Added, Updated and Deleted rows, is saved in one call; when it
            // fails, none of the follow-up calls are made.
            retMes = BelteTixMain.rClient.CopyPacket(tp);
            if (retMes.ErrorType != ErrorType.Succes)
            {
                // The error is filed under the source packet's id so it can be matched to the
                // source row being imported.
                retMes.RecId = sp.RecId;
                retMes.Message = BelteTixMain.kelimeKontrol(this.Name, "Satış Paket Kayıt Edilemedi.Hata:" + retMes.Message, false);
                errorMessages.Add(retMes);
            }
            else
            {
                // The saved id replaces the temporary one, and every call after this uses it.
                tp.RecId = retMes.RecId;
                // A null ContractId is sent as 0.
                returnMessage ret5 = BelteTixMain.rClient.UpdatePacketOperatorFromContract(tp.ContractId ?? 0, tp.RecId);
                // A failure here is recorded but does not stop the combination and ordering steps
                // that follow.
                if (ret5.ErrorType != ErrorType.Succes)
                {
                    ret5.RecId = sp.RecId;
                    ret5.Message = BelteTixMain.kelimeKontrol(this.Name, "Satış Paket Operatörleri Kayıt Edilemedi.Hata:" + ret5.Message, false);
                    errorMessages.Add(ret5);
                }
                // Combination ids are looked up by the source id and attached to the new target;
                // when the list is empty no update is sent.
                List<int> retPacketId = BelteTixMain.rClient.GetPacketIdListForImportCombination(sp.RecId);
                if (retPacketId.Any())
                {
                    returnMessage retMesCombi = BelteTixMain.rClient.UpdatePacketCombinationForImport(tp.RecId, retPacketId);
                    if (retMesCombi.ErrorType != ErrorType.Succes)
                    {
                        retMesCombi.RecId = sp.RecId;
                        retMesCombi.Message = "Satış Paket Kombinasyonları Kayıt Edilemedi.Hata:" + retMesCombi.Message;
                        errorMessages.Add(retMesCombi);
                    }
                }
                // Order type is -2 for PacketType 6 and 0 for every other type.
                short packetOrderType = 0;
                if (tp.PacketType == 6)
                    packetOrderType = -2;
                // HotelId is sent as 0 when null, Extra is truncated to an int, and retMes.RecId
                // equals tp.RecId at this point.
                returnMessage retMes2 = BelteTixMain.rClient.PacketOrdersAdd(tp.HotelId ?? 0, (short)0, retMes.RecId, (int)(tp.Extra ?? 0), packetOrderType);
                if (retMes2.ErrorType != ErrorType.Succes)
                {
                    retMes2.RecId = sp.RecId;
                    retMes2.Message = BelteTixMain.kelimeKontrol(this.Name, "Satış Paket Sıralama Kayıt Edilemedi.Hata:" + retMes2.Message, false);
                    errorMessages.Add(retMes2);
                }
            }
        }
    }
}
