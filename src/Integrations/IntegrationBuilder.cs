/*
 * Turns a record id into a call on the right connector. Each public Create method first asks
 * rClient.GetServiceAddress for that record's config of the matching type, and returns an error
 * notification when none exists. CreateContract hands the id straight to the connector, which
 * loads the contract itself. CreateDiscount loads the packet here and maps it, with its boards,
 * combinations, rooms, periods, prices, day rules and child rules, into an IntPackage that it
 * passes to AddPackage. CreateProvider picks and constructs the connector class by reflection from
 * the config's AppName.
 */
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix.Integrations
{
    public class IntegrationBuilder
    {
        public IntegrationBuilder()
        {

        }

        /// <summary>
        /// The config is looked up under ConfigType.Offer before the packet is loaded, so a packet
        /// with no connection data costs no further reads.
        /// </summary>
        public NotificationForWeb CreateDiscount(int recId)
        {
            var notification = new NotificationForWeb();
            var integrationConfig = BelteTixMain.rClient.GetServiceAddress(recId, ConfigType.Offer);
            if (integrationConfig == null)
            {
                notification.IsSuccess = false;
                notification.Errors.Add(new WebMessage() { Description = "Bu Paket için bağlantı bilgisi bulunamadı" });
                return notification;
            }

            var packet = BelteTixMain.rClient.GetPacket(recId);
            // HotelId must be set because it is read with .Value. Packages send only the hotel's
            // id, code and name, unlike the full hotel tree sent with contracts.
            var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == packet.HotelId.Value);
            // Combinations list other packets, and each OtherPacketId is read with .Value, so it
            // must be present.
            var combinations = BelteTixMain.rClient.GetPacketCombinations(recId);
            var intPacket = new IntPackage
            {
                RecId = recId,
                SourceId = recId,
                StayDateBegin = packet.StayDateBegin,
                StayDateEnd = packet.StayDateEnd,
                CheckinDateBegin = packet.CheckinDateBegin,
                CheckinDateEnd = packet.CheckinDateEnd,
                SalesDateBegin = packet.SalesDateBegin,
                SalesDateEnd = packet.SalesDateEnd,
                StayDaysBegin = packet.StayDaysBegin,
                StayDaysEnd = packet.StayDaysEnd,
                Remark = packet.Remark,
                PacketName = packet.PacketName,
                PacketPercent = packet.PacketPercent,
                PacketStyle = packet.PacketStyle,
                PacketType = packet.PacketType,
                PayAmount = packet.PayAmount,
                PayDate = packet.PayDate,
                PayPercent = packet.PayPercent,
                QuotaType = packet.QuotaType,
                rollingDay = packet.rollingDay,
                RoomPax = packet.RoomPax,
                RoomPaxPercent = packet.RoomPaxPercent,
                RoomPaxPrice = packet.RoomPaxPrice,
                RoundType = packet.RoundType,
                Saturday = packet.Saturday,
                Sunday = packet.Sunday,
                Monday = packet.Monday,
                Thursday = packet.Thursday,
                Tuesday = packet.Tuesday,
                Wednesday = packet.Wednesday,
                Friday = packet.Friday,
                GrossTotal = packet.GrossTotal,
                HotelId = packet.HotelId,
                ContractID = packet.ContractId,
                WithChild = packet.WithChild,
                WithContract = packet.WithContract,
                Selected = packet.Selected,
                AdultAgeEnd = packet.AdultAgeEnd,
                MaxCheckOutDate = packet.MaxCheckOutDate,
                AdultAge = packet.AdultAge,
                AddDiscount = packet.AddDiscount,
                CalcType = packet.CalcType,
                CalcStyle = packet.CalcStyle,
                Extra = packet.Extra,
                Amount = packet.Amount,
                DayType = packet.DayType
            };
            // Packet board costs are matched on BoardCostId against BoardList. Unmatched entries
            // are skipped, and IsMainBoard is not set for packages.
            intPacket.Boards = new List<IntBoard>();
            foreach (var it in packet.PacketBoardCosts)
            {
                var board = BelteTixMain.BoardList.FirstOrDefault(r => r.RecId == it.BoardCostId);
                if (board != null)
                {
                    intPacket.Boards.Add(new IntBoard()
                    {
                        RecId = board.RecId,
                        Code = board.Code,
                        Name = board.Remark
                    });
                }
            }

            intPacket.Combinations = combinations.Select(r => r.OtherPacketId.Value).ToList();
            intPacket.Hotel = new IntHotel()
            {
                RecId = hotel.RecId,
                Code = hotel.HotelCode,
                Name = hotel.HotelName
            };

            // Plain packet room types add rooms with hotel room details only: no HotelId, periods
            // or accommodations.
            foreach (var it in packet.PacketRoomTypes)
            {
                var room = BelteTixMain.RoomTypeList.FirstOrDefault(r => r.RecId == it.HotelRoomType.RoomTypeId);
                var contractRoom = new IntContractRoom()
                {
                    HotelRoom = new IntHotelRoom()
                    {
                        SourceId = it.HotelRoomType.RecId,
                        Remark = it.HotelRoomType.Remark,
                        MaxAdult = it.HotelRoomType.MaxAdult,
                        MaxChildren = it.HotelRoomType.MaxChildren,
                        MaxGuest = it.HotelRoomType.MaxGuest,
                        MinPaidAdult = it.HotelRoomType.MinPaidAdult,
                        Room = new IntRoom() { RecId = room.RecId, Code = room.Code, Name = room.Remark, SdtFam = room.StdFam }
                    }
                };
                intPacket.Rooms.Add(contractRoom);
            }

            // Special-offer room types add more rooms to the same Rooms list, this time with
            // HotelId, periods and priced accommodations, so the receiver sees both kinds in one
            // list.
            foreach (var it in packet.PacketSpoRoomTypes)
            {
                var room = BelteTixMain.RoomTypeList.FirstOrDefault(r => r.RecId == it.HotelRoomType.RoomTypeId);
                var contractRoom = new IntContractRoom()

                {
                    HotelRoom = new IntHotelRoom()
                    {
                        SourceId = it.HotelRoomType.RecId,
                        Remark = it.HotelRoomType.Remark,
                        HotelId = it.HotelRoomType.HotelId,
                        MaxAdult = it.HotelRoomType.MaxAdult,
                        MaxChildren = it.HotelRoomType.MaxChildren,
                        MaxGuest = it.HotelRoomType.MaxGuest,
                        MinPaidAdult = it.HotelRoomType.MinPaidAdult,
                        Room = new IntRoom() { RecId = room.RecId, Code = room.Code, Name = room.Remark, SdtFam = room.StdFam }
                    }
                };
                // As with contracts, a missing BasicRoomPrice becomes 0, while BeginDate, EndDate
                // and AccommodationType must be present.
                foreach (var period in it.PacketPeriods)
                {
                    var roomPeriod = new IntRoomPeriod()
                    {
                        RecId = period.RecId,
                        Price = period.BasicRoomPrice.GetValueOrDefault(),
                        BeginDate = period.BeginDate.Value,
                        EndDate = period.EndDate.Value,
                        IsAccommodation = period.AccommodationType.Value
                    };
                    contractRoom.Periods.Add(roomPeriod);
                }
                foreach (var accommodation in it.PacketAccommodationTypes)
                {
                    var accommodations = new IntAccommodation()
                    {
                        RecId = accommodation.RecId,
                        Adult = accommodation.Adult,
                        Child = accommodation.Child,
                        Multiple = accommodation.Multiplier,
                        Value = accommodation.Value
                    };
                    foreach (var priceit in accommodation.PacketRoomPrices)
                    {
                        // Unlike the contract mapping, a missing PacketPeriodId becomes 0 here
                        // instead of throwing, so that price row then carries PeriodId 0.
                        var priceItem = new IntContractRoomPrice()
                        {
                            RecId = priceit.RecId,
                            AccommodationId = accommodation.RecId,
                            PeriodId = priceit.PacketPeriodId.GetValueOrDefault(),
                            Price = priceit.RoomPrice.GetValueOrDefault(),
                            Multiple = priceit.Multiplier.GetValueOrDefault(),
                            Value = priceit.Value.GetValueOrDefault()
                        };
                        accommodations.SpecialPrices.Add(priceItem);
                    }
                    contractRoom.Accommodations.Add(accommodations);
                }
                intPacket.Rooms.Add(contractRoom);
            }
            // Day rules, free-day rules, per-adult prices and child rules are copied field by
            // field into the package's own lists, in source order.
            foreach (var it in packet.PacketDays)
            {
                var day = new IntPacketDays()
                {
                    BeginDay = it.BeginDay,
                    DayNumber = it.DayNumber,
                    EndDay = it.EndDay
                };
                intPacket.PacketDays.Add(day);
            }

            foreach (var it in packet.PacketFreeDays)
            {
                var day = new IntPacketFreeDays()
                {
                    BeginDay = it.BeginDay,
                    EndDay = it.EndDay,
                    FreeDay = it.FreeDay
                };
                intPacket.PacketFreeDays.Add(day);
            }
            foreach (var it in packet.PacketAccAdultPrices)
            {
                var day = new IntPacketAccAdultPrices()
                {
                    Adult = it.Adult,
                    Percent = it.Percent,
                    Price = it.Price
                };
                intPacket.PacketAdultPrice.Add(day);
            }
            // Each child rule's price, its Child1 to Child6 values and its age range are copied
            // unchanged.
            foreach (var it in packet.PacketChilds)
            {
                var day = new IntPacketChilds()
                {
                    Price = it.Price,
                    Child1 = it.Child1,
                    Child2 = it.Child2,
                    Child3 = it.Child3,
                    Child4 = it.Child4,
                    Child5 = it.Child5,
                    Child6 = it.Child6,
                    ChildAgeBegin = it.ChildAgeBegin,
                    ChildAgeEnd = it.ChildAgeEnd
                };
                intPacket.PacketChilds.Add(day);
            }



            // The config found above chooses the connector through its AppName.
            var provider = CreateProvider(integrationConfig);
            // The Agency connector checks its login before sending, while the BG connector throws
            // NotSupportedException for packages.
            notification = provider.AddPackage(intPacket);

            return notification;
        }

        /// <summary>
        /// Sends a contract through the connector named by the config's AppName. With AppName "BG",
        /// the class name becomes BelteTix.Integrations.BGIntegrationService.
        /// </summary>
        public NotificationForWeb CreateContract(int recId)
        {
            var notification = new NotificationForWeb();

            // This uses ConfigType.Contract, so contract and offer connections are looked up under
            // different config types.
            var integrationConfig = BelteTixMain.rClient.GetServiceAddress(recId, ConfigType.Contract);
            if (integrationConfig == null)
            {
                notification.IsSuccess = false;
                notification.Errors.Add(new WebMessage() { Description = "Bu kontrat için bağlantı bilgisi bulunamadı" });
                return notification;
            }
            // Only the id is passed, and the connector loads and maps the contract itself.
            var provider = CreateProvider(integrationConfig);
            notification = provider.AddContract(recId);
            return notification;

        }
        /// <summary>
        /// Builds the class name from AppName, for example "BG" becomes
        /// BelteTix.Integrations.BGIntegrationService. The name is case-sensitive. Type.GetType
        /// without an assembly name searches only the calling assembly and mscorlib, so connectors
        /// must live in this assembly.
        /// </summary>
        public IntegrationBase CreateProvider(IIntegrationConfig config)
        {
            // AppName is inserted as it stands, with no trimming, so any stray character gives a
            // name that doesn't resolve and leads to the exception below.
            string className = $"BelteTix.Integrations.{config.AppName}IntegrationService";

            var type = Type.GetType(className);
            if (type == null)
            {
                // An unresolved name throws a plain Exception with a not-found message instead of
                // returning null, and CreateContract and CreateDiscount pass it on to their
                // callers.
                throw (new Exception("nesne bulunamadı"));
            }

            // The config is the only constructor argument, so each connector needs a public
            // constructor with one parameter that accepts it. An exception inside that constructor
            // reaches the caller wrapped in TargetInvocationException, and a type not derived from
            // IntegrationBase fails the cast with InvalidCastException.
            var parameters = new object[] { config };
            // A new instance is built on every call, so the Agency connector logs in again for
            // each contract or package sent.
            return (IntegrationBase)Activator.CreateInstance(type, parameters);
        }
    }
}
