// Stand-in for the company's Web API service: the calls the reservation, stop-sale and search
// screens make, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public FreeRoomInfo GetFreeRoom(int recId) => ById<FreeRoomInfo>(recId);
        public returnMessage UpdateFreeRoom(FreeRoomInfo freeRoom) => Put(freeRoom);

        /// <summary>The extra services a reservation line carries as JSON text (its AdditionalServiceRemark).</summary>
        public List<AdditionalService> GetAddinitionService(string remark)
            => string.IsNullOrWhiteSpace(remark) ? new List<AdditionalService>() : Newtonsoft.Json.JsonConvert.DeserializeObject<List<AdditionalService>>(remark) ?? new List<AdditionalService>();

        /// <summary>The flexible hotel price search: the stays of the hotels of the place asked (a hotel, a region,
        /// a sub-region as the city, a country; none: every hotel) that begin on each day of the window and last
        /// each of the stay lengths asked, priced from the contracts of the side for the party (its adults, and children of the ages asked).</summary>
        public List<PriceList> GetFlexibleHotelPrice(PriceRequest r)
        {
            Func<Hotel, bool> inPlace = h => r.PlaceId <= 0
                || (r.Place == PlaceCategory.Hotel && h.RecId == r.PlaceId) || (r.Place == PlaceCategory.Region && h.RegionId == r.PlaceId)
                || (r.Place == PlaceCategory.City && h.SubRegionId == r.PlaceId) || (r.Place == PlaceCategory.Country && h.CountryId == r.PlaceId);
            var party = (r.Accommodations ?? new List<AccommodationRequest>()).FirstOrDefault() ?? new AccommodationRequest();
            var prices = new List<PriceList>();
            foreach (var hotel in All<Hotel>().Where(inPlace))
                for (var checkIn = r.BeginDate.Date; checkIn <= r.EndDate.Date; checkIn = checkIn.AddDays(1))
                    for (int nights = Math.Max(1, r.BeginStayDay); nights <= Math.Max(r.BeginStayDay, r.EndStayDay); nights++)
                        prices.AddRange(StayPrices(hotel.RecId, 0, 0, 0, party.Adult, party.Child, checkIn, checkIn.AddDays(nights), r.BuySale, r.OperatorId, childAges: party.ChildAges));
            return prices;
        }

        /// <summary>Writes the hotel confirmation note on the reservation lines.</summary>
        public returnMessage UpdateHotelConfirmNote(List<int> detailIds, string note)
        {
            Edit<ReservationDetail>(IdIn(detailIds), d => d.HotelRemark = note);
            return Ok();
        }

        /// <summary>Partner side of the agency integration: another company confirms (or cancels) the reservation
        /// line this service sent it (its id is the sender's SourceId): the line takes the operator
        /// confirmation, the note and the time; a cancellation cancels the line.</summary>
        public returnMessage ConfirmAgencyReservation(string sourceId, string voucher, int confirmType, string remark, double price, bool cancel)
        {
            int.TryParse(sourceId, out int id);
            var detail = ById<ReservationDetail>(id);
            if (detail == null)
                return Fail("Rezervasyon bulunamadı: " + voucher);
            return cancel
                ? SetWhere<ReservationDetail>(IdIs(id), ("Status", ResCancelled), ("OpConfirme", confirmType), ("OpConfirmeDate", DateTime.Now), ("OperatorConfirmeMessage", remark))
                : SetWhere<ReservationDetail>(IdIs(id), ("OpConfirme", confirmType), ("OpConfirmeDate", DateTime.Now), ("OperatorConfirmeMessage", remark));
        }

        /// <summary>The night prices of the contract's room type over the request's dates: each night the price of
        /// the period it falls in and the period's accommodation kind (1: the price is for the whole room).</summary>
        public List<ContractBasePrice> GetContractBasePrices(ContractPriceRequest r)
        {
            var periods = Rows<ContractRoomType>(Eq("ContractId", r.ContractId), Opt("HotelRoomTypeId", r.HotelRoomTypeId))
                .SelectMany(room => room.ContractPeriods ?? new List<ContractPeriod>()).ToList();
            var nights = new List<ContractBasePrice>();
            for (var night = r.BeginDate.Date; night < r.EndDate.Date; night = night.AddDays(1))
            {
                var period = periods.FirstOrDefault(p => p.BeginDate <= night && p.EndDate >= night);
                if (period != null)
                    nights.Add(new ContractBasePrice { PriceDate = night, ContractPrice = period.BasicRoomPrice, AccommodationType = period.AccommodationType });
            }
            return nights;
        }

        /// <summary>Applies a bulk change to a reservation line (hotel, room, board, stay dates, contracts,
        /// confirmation, kind and status as the change screen set them on the row, the kind "Pasif" (4) when the passive box is ticked; the invoice choices (-1: kept), the hotel and
        /// transfer remarks, codes, SPO and packet codes typed, the balloon mark when ticked, the private price of its
        /// hotel buy or sale lines (ServiceType 1, BuySale 0 buy, 1 sale; kept in the stay or on their own) cancelled when asked,
        /// and the reservation's remark; on a stay whose sale side is open its guests' arrival and departure transfer
        /// (-1: kept), the service type of the guests with that transfer and, when the screen marks the stay's arrival or departure
        /// transfer changed (new hotel or dates), their transfer day on its new check-in or check-out) and prices it again from its contracts.</summary>
        public ReservationChangeResult UpdateReservationChangedService(InvoiceCalcRow item, ReservationSourceInfo source)
        {
            var detail = ById<ReservationDetail>(item.RecId);
            if (detail == null)
                return new ReservationChangeResult { Message = Fail("Rezervasyon bulunamadı", 1), RowInfo = item };
            void Cancel(InvoiceCalcControl line)
            {
                if (line.ServiceType == 1 && (line.BuySale == 0 ? source.CancelPrivatePriceForBuy : line.BuySale == 1 && source.CancelPrivatePriceForSale)) line.PrivatePrice = 0;
            }
            Edit<InvoiceCalcControl>(Eq("ResDetailId", item.RecId), Cancel);
            Edit<ReservationDetail>(IdIs(item.RecId), d =>
            {
                d.InvoiceCalcControls?.ForEach(Cancel);
                if (source.HotelId > 0) d.HotelId = d.BuyHotelId = d.SaleHotelId = source.HotelId;
                if (source.RoomTypeId > 0) d.RoomTypeId = d.BuyRoomTypeId = d.SaleRoomTypeId = source.RoomTypeId;
                if (source.BoardId > 0) d.BoardId = d.BuyBoardId = d.SaleBoardId = source.BoardId;
                // the row carries the stay's final dates: the new ones, shifted when asked, or its own
                if (item.CheckinDate != null && item.CheckinDate != d.CheckinDate) d.CheckinDate = d.BuyCheckinDate = d.SaleCheckinDate = item.CheckinDate;
                if (item.CheckOutDate != null && item.CheckOutDate != d.CheckOutDate) d.CheckOutDate = d.BuyCheckOutDate = d.SaleCheckOutDate = item.CheckOutDate;
                if (item.BuyContractId > 0) d.BuyInvContractId = item.BuyContractId;
                if (item.SaleContractId > 0) d.SaleInvContractId = item.SaleContractId;
                if (item.HotelConfirme > 0) d.HtConfirme = item.HotelConfirme;
                if (item.ReservationType > 0) d.ReservationType = (byte)item.ReservationType;
                if (source.Passive) d.ReservationType = 4;
                if (item.ReservationStatus > 0) d.ReservationStatus = (byte)item.ReservationStatus;
                if (source.BuyInvoice >= 0) d.BuyInvoice = source.BuyInvoice;
                if (source.SaleInvoice >= 0) d.SaleInvoice = source.SaleInvoice;
                if (source.Ballon == 1) d.Balloon = 1;
                foreach (var (field, text) in new[] { ("HotelRemark", source.HotelRemark), ("TransferRemark", source.TransferRemark), ("Code1", source.Code1), ("Code2", source.Code2), ("Code3", source.Code3), ("SpoCode", source.SpoCode), ("PacketCode", source.PacketCode) })
                    if (!string.IsNullOrEmpty(text)) Set(d, field, text);
            });
            if (!item.SaleLock)
                Edit<ReservationDetailCustomer>(Eq("ReservationDetailId", item.RecId), c =>
                {
                    if (item.ArrivalTransferCheck >= 0) c.SrcTransfer = (byte)item.ArrivalTransferCheck;
                    if (item.DepartureTransferCheck >= 0) c.TrgTransfer = (byte)item.DepartureTransferCheck;
                    if (item.ArrivalServiceType > 0 && c.SrcTransfer == 1) c.SrcTransferType = item.ArrivalServiceType;
                    if (item.DepartureServiceType > 0 && c.TrgTransfer == 1) c.TrgTransferType = item.DepartureServiceType;
                    if (source.IsTransferChanged && source.IsArrivalTransferChanged && c.SrcTransfer == 1) c.SrcTransferDate = item.CheckinDate;
                    if (source.IsTransferChanged && source.IsDepartureTransferChanged && c.TrgTransfer == 1) c.TrgTransferDate = item.CheckOutDate;
                });
            if (!string.IsNullOrEmpty(source.ReservationRemark)) SetWhere<Reservation>(IdIs(detail.ReservationId ?? 0), ("Remark", source.ReservationRemark));
            var priced = source.PriceCalc || source.IsBuyChange || source.IsSaleChange ? PriceReservation(item, null) : item;
            if (priced.Message == null) priced.Message = Ok(item.RecId);
            return new ReservationChangeResult { Message = priced.Message, RowInfo = priced };
        }

        /// <summary>The golf price of the course for the game type and date: the golf packet of the course on the
        /// side asked (sale or purchase) whose period holds the day and the game type; its price is the agency price.
        /// The game names its game type by the course's hotel room type, a packet period by that room type's room type.</summary>
        public GolfContractInfo GetGolfContract(GolfContractRequest r)
        {
            int buySale = r.IsSaleContract ? 1 : 0;
            var gameType = ById<HotelRoomType>(r.GameTypeId)?.RoomTypeId;
            foreach (var packet in Rows<Packet>(Eq("HotelId", r.CourseId), Eq("BuySale", buySale)))
            {
                var period = Rows<GolfPacketPeriod>(Eq("PacketId", packet.RecId))
                    .FirstOrDefault(p => p.GameTypeId == gameType && p.GameDateBegin.Date <= r.GameDate.Date && p.GameDateEnd.Date >= r.GameDate.Date);
                if (period != null)
                    return new GolfContractInfo { ContractId = packet.RecId, AgencyPrice = (decimal)period.Price };
            }
            return null;
        }

        /// <summary>The guests of the reservation lines in the dates asked (of the operator and voucher when
        /// given) whose names and passport numbers hold the texts asked: a row for each guest on a line, with its
        /// reservation (id, voucher, authority, by which the list opens it), its line, hotel and kind and the line's invoice locks.</summary>
        public List<CustomerInfo> GetDetailCustomer(DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, DateTime recordBegin, DateTime recordEnd,
            string firstName, string lastName, string idNo, DateTime birthDate, string passNo, string passSerialNo, string resType, int operatorId, string voucher)
        {
            var reservations = Rows<Reservation>(Opt("OperatorId", operatorId), Like("Voucher", voucher)).ToDictionary(r => (int)IdOf(r));
            var named = new[] { Like("FirstName", firstName), Like("LastName", lastName), Like("PassNo", passNo) };
            CustomerInfo Row(ReservationDetail d, Customer c)
            {
                var row = Copy<CustomerInfo>(c);
                var reservation = reservations[d.ReservationId ?? 0];
                (row.ReservationId, row.Voucher, row.Authority) = (reservation.RecId, reservation.Voucher, reservation.Authority);
                (row.ReservationDetailId, row.HotelID, row.ReservationType) = (d.RecId, d.HotelId, d.ReservationType ?? 0);
                (row.BuyLock, row.SaleLock) = HotelLineLocks(d.RecId);
                return row;
            }
            return Rows<ReservationDetail>(Dates("CheckinDate", checkinBegin, checkinEnd), Dates("CheckOutDate", checkoutBegin, checkoutEnd)).Where(d => reservations.ContainsKey(d.ReservationId ?? 0))
                .SelectMany(d => Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", d.RecId)).Select(g => g.Customer ?? ById<Customer>(g.CustomerId ?? 0))
                    .Where(c => c != null && named.All(n => n(c))).Select(c => Row(d, c))).ToList();
        }
        /// <summary>Another company's stop sale sent to this service (the agency integration): stored as a
        /// new stop sale here, its SourceId the sender's id.</summary>
        public NotificationForWeb AddStopSale(ResStopSale stopSale)
        {
            var copy = Copy<ResStopSale>(stopSale);
            Set(copy, "RecId", 0);
            Set(copy, "SourceId", IdOf(stopSale));
            return Notice(Put(copy));
        }
    }
}
