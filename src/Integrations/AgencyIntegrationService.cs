/*
 * Pushes contracts and packages to a remote agency web API through a RestClient. The constructor
 * logs in once with the config's credentials and stores the result in isAuthorized, which both
 * send methods check before doing any work. AddContract loads the contract and its child lists
 * through BelteTixMain.rClient, looks up related reference data in BelteTixMain's cached lists,
 * maps everything into an IntContract tree and posts it. AddPackage forwards an IntPackage that is
 * already mapped. Both return whatever notification the client call produces.
 */
using BelteTix.Data;
using BelteTix.WebApiClient;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix.Integrations
{
    public class AgencyIntegrationService : IntegrationBase
    {
        /// <summary>
        /// Bound to config.BaseUrl and logged in by the constructor, then reused by every
        /// AddContract and AddPackage call on this instance.
        /// </summary>
        public RestClient _client { get; set; }
        /// <summary>
        /// The login happens here, so building this object through
        /// IntegrationBuilder.CreateProvider already makes a network login. A failed login does not
        /// throw; it leaves isAuthorized false, and later calls return an error notification
        /// instead of reaching the API.
        /// </summary>
        public AgencyIntegrationService(IIntegrationConfig config) : base(config)
        {
            _client = new RestClient(config.BaseUrl);
            var isLogined = _client.AgencyLogin(config.Username, config.Password);
            // Only errorTypes.success counts as logged in; any other error type marks the instance
            // unauthorized.
            if (isLogined.ErrorType == BelteTix.Framework.errorTypes.success)
            {
                isAuthorized = true;
            }
            else
            {
                isAuthorized = false;
            }
        }

        public override NotificationForWeb AddContract(int recId)
        {
            var notification = new NotificationForWeb();
            // Without a successful login nothing is loaded from rClient, and the caller gets
            // IsSuccess false with a single login-failure message.
            if (isAuthorized == false)
            {
                notification.IsSuccess = false;
                notification.Errors.Add(new WebMessage() { Description = "Login işlemi başarısız" });
                return notification;

            }
            else
            {
                // The contract itself comes from rClient. Its currency, hotel, category, country,
                // group, regions and season are matched by RecId in BelteTixMain's in-memory
                // lists, where FirstOrDefault yields null for an id that isn't present.
                var ourContract = BelteTixMain.rClient.GetContract(recId);
                var currency = BelteTixMain.currencyList.FirstOrDefault(r => r.RecId == ourContract.CurrencyId);
                // HotelId is nullable, and .Value throws InvalidOperationException when the
                // contract has no hotel, so a hotel is a precondition.
                var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == ourContract.HotelId.Value);
                var hotelCategory = BelteTixMain.HotelCategoryList.FirstOrDefault(r => r.RecId == hotel.HotelCategoryId);
                var country = BelteTixMain.CountryList.FirstOrDefault(r => r.RecId == hotel.CountryId);
                var group = BelteTixMain.CountryGroupList.FirstOrDefault(r => r.RecId == country.CountryGroup);
                // Both regions are keyed from the hotel's Region1 navigation, so the hotel record
                // must carry its region.
                var subRegion = BelteTixMain.SubregionList.FirstOrDefault(r => r.RecId == hotel.Region1.SubRegionId);
                var mainRegion = BelteTixMain.MainregionList.FirstOrDefault(r => r.RecId == hotel.Region1.MainRegionId);
                var season = BelteTixMain.SeasonList.FirstOrDefault(r => r.RecId == ourContract.SeasonId);

                // These three lists are fetched separately and assigned onto the contract before
                // mapping, so the room and release loops below read these import lists rather than
                // whatever GetContract filled in.
                ourContract.ContractRoomTypes = BelteTixMain.rClient.GetContractRoomTypeForImport(recId);
                ourContract.ContractReleases = BelteTixMain.rClient.GetContractReleaseList(recId);
                ourContract.ContractQuotas = BelteTixMain.rClient.GetContractQuotaList(recId);


                // Flat contract fields copy over one to one. Currency and Season are rebuilt as
                // small Int objects holding RecId, code and name, and Season's name comes from its
                // Remark.
                var intContract = new IntContract()
                {
                    RecId = recId,
                    Remark = ourContract.Remark,
                    ValidDateBegin = ourContract.ContractDate,
                    ValidDateEnd = ourContract.ContractDateEnd,
                    StayDateBegin = ourContract.StayDateBegin,
                    StayDateEnd = ourContract.StayDateEnd,
                    MinStayDay = ourContract.MinStayDay,
                    CurrencyRateType = ourContract.CurrencyRateType,
                    ExchangeRateType = ourContract.ExchangeRateType,
                    RoundType = ourContract.RoundType,
                    PaymentDay = ourContract.PaymentDay,
                    OptionDay = ourContract.OptionDay,
                    QuotaType = ourContract.QuotaType,
                    AccType = ourContract.AccType,
                    ChildCalc = ourContract.ChildCalc,
                    Currency = new IntCurrency() { RecId = currency.RecId, Code = currency.CurencyCode, Name = currency.CurrencyName },
                    Season = new IntSeason()
                    {
                        RecId = season.RecId,
                        Code = season.Code,
                        Name = season.Remark
                    },
                    Rooms = new List<IntContractRoom>()
                };
                // Boards come from BoardCosts as returned by GetContract. A cost whose BoardId is
                // missing from BoardList is skipped rather than failing, so three costs with one
                // unknown board give two IntBoard entries. IsMainBoard keeps the cost's MainBoard
                // flag.
                intContract.Boards = new List<IntBoard>();
                foreach (var it in ourContract.BoardCosts)
                {
                    var board = BelteTixMain.BoardList.FirstOrDefault(r => r.RecId == it.BoardId);
                    if (board != null)
                    {
                        intContract.Boards.Add(new IntBoard()
                        {
                            RecId = board.RecId,
                            Code = board.Code,
                            Name = board.Remark,
                            IsMainBoard = it.MainBoard
                        });
                    }
                }
                // The hotel is sent with its nested category, its country with the country's
                // group, and its region with sub and main regions, so the receiver gets the whole
                // lookup chain in one object.
                intContract.Hotel = new IntHotel()
                {
                    RecId = hotel.RecId,
                    Code = hotel.HotelCode,
                    Name = hotel.HotelName,
                    Address = hotel.Address1,
                    Phone1 = hotel.Phone1,
                    Confirme = hotel.Confirme,
                    Category = new IntHotelCategory() { RecId = hotelCategory.RecId, Code = hotelCategory.Code, Name = hotelCategory.Remark },
                    Country = new IntCountry() { RecId = country.RecId, Code = country.CountryCode, Name = country.CountryName, Group = new IntCountryGroup(){ RecId = group.RecId, Code = group.CountryGroupCode, Name = group.CountryGroupName } },
                    Region = new IntRegion()
                    {
                        RecId = hotel.Region1.RecId,
                        Code = hotel.Region1.RegionCode,
                        Name = hotel.Region1.RegionName,
                        SubRegion = new IntSubRegion() { RecId = subRegion.RecId, Code = subRegion.Code, Name = subRegion.Remark },
                        MainRegion = new IntMainRegion() { RecId = mainRegion.RecId, Code = mainRegion.Code, Name = mainRegion.Remark }
                    }
                };
                // Each contract room type becomes one IntContractRoom, whose Room details come
                // from RoomTypeList matched on the hotel room type's RoomTypeId.
                foreach (var it in ourContract.ContractRoomTypes)
                {
                    var room = BelteTixMain.RoomTypeList.FirstOrDefault(r => r.RecId == it.HotelRoomType.RoomTypeId);
                    var contractRoom = new IntContractRoom()
                    {
                        HotelRoom = new IntHotelRoom()
                        {
                            SourceId = it.HotelRoomType.RecId,
                            Remark = it.HotelRoomType.Remark,
                            HotelId = it.HotelId,
                            MaxAdult = it.HotelRoomType.MaxAdult,
                            MaxChildren = it.HotelRoomType.MaxChildren,
                            MaxGuest = it.HotelRoomType.MaxGuest,
                            MinPaidAdult = it.HotelRoomType.MinPaidAdult,
                            Room = new IntRoom() { RecId = room.RecId, Code = room.Code, Name = room.Remark, SdtFam = room.StdFam }
                        }
                    };
                    // A missing BasicRoomPrice becomes 0 through GetValueOrDefault, while
                    // BeginDate, EndDate and AccommodationType use .Value and must be present.
                    foreach (var period in it.ContractPeriods)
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
                    // Each accommodation type carries its per-period prices as SpecialPrices.
                    // AccommodationId repeats the parent RecId, and PeriodId ties a price to one
                    // of the periods added above.
                    foreach (var accommodation in it.AccommodationTypes)
                    {
                        var accommodations = new IntAccommodation()
                        {
                            RecId = accommodation.RecId,
                            Adult = accommodation.Adult,
                            Child = accommodation.Child,
                            Multiple = accommodation.Multiplier,
                            Value = accommodation.Value
                        };
                        foreach (var priceit in accommodation.ContractRoomPrices)
                        {
                            // ContractPeriodId must be set because it is read with .Value. A
                            // missing RoomPrice, Multiplier or Value becomes 0, so a price row
                            // that has only a period is sent as 0, 0, 0.
                            var priceItem = new IntContractRoomPrice()
                            {
                                RecId = priceit.RecId,
                                AccommodationId = accommodation.RecId,
                                PeriodId = priceit.ContractPeriodId.Value,
                                Price = priceit.RoomPrice.GetValueOrDefault(),
                                Multiple = priceit.Multiplier.GetValueOrDefault(),
                                Value = priceit.Value.GetValueOrDefault()
                            };
                            accommodations.SpecialPrices.Add(priceItem);
                        }
                        contractRoom.Accommodations.Add(accommodations);
                    }
                    intContract.Rooms.Add(contractRoom);
                }

                // Releases are mapped together with their room rows, and each IntReleaseRoom keeps
                // ReleaseId and RoomTypeId as stored locally.
                foreach (var release in ourContract.ContractReleases)
                {
                    var intRelease = new IntContractRelease()
                    {
                        RecId = release.RecId,
                        BeginDate = release.BeginDate,
                        EndDate = release.EndDate,
                        DayNumber = release.DayNumber,
                        RoomRemark = release.RoomRemark
                    };
                    foreach (var room in release.ConReleaseRooms)
                    {
                        var iroom = new IntReleaseRoom()
                        {
                            RecId = room.RecId,
                            ReleaseId = room.ReleaseId,
                            RoomId = room.RoomTypeId
                        };
                        intRelease.Rooms.Add(iroom);
                    }
                    intContract.Releases.Add(intRelease);
                }

                // The client's notification replaces the local one, so success and errors come
                // entirely from the remote call.
                notification = _client.AddContract(intContract);
                return notification;
            }
        }
        /// <summary>
        /// Packages arrive already mapped, as built by IntegrationBuilder.CreateDiscount; this
        /// method only checks the login state and forwards them.
        /// </summary>
        public override NotificationForWeb AddPackage(IntPackage packet)
        {
            var notification = new NotificationForWeb();
            if (isAuthorized == false)
            {
                notification.IsSuccess = false;
                notification.Errors.Add(new WebMessage() { Description = "Login işlemi başarısız" });
                return notification;
            }
            notification = _client.AddPackage(packet);
            return notification;
        }
        /// <summary>
        /// This connector has no special-offer support; calling this throws NotSupportedException.
        /// </summary>
        public override NotificationForWeb AddSpecialOffer()
        {
            throw new System.NotSupportedException();
        }
    }
}
