/*
 * Asks the reservation client whether the hotel has reservations in the stop-sale date range that
 * match the operators, rooms and boards not marked deleted. A match adds a warning but does not
 * stop the chain.
 */
using BelteTix.Data;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix.Helpers.StopSale
{
    public class StopSaleReservationControl : StopSaleBase
    {
        public override NotificationForWeb Execute(ResStopSale model)
        {
            // OperatorId.Value throws if any operator row that is not deleted has a null id.
            var operatorList = model.StopSaleOperatorLists.Where(c => c.State != State.Deleted).Select(p => p.OperatorId.Value).ToList();
            // ToDictionary throws if two rooms that are not deleted share the same pair Value.
            var roomList = model.StopSaleRooms.Where(c => c.State != State.Deleted).Select(key => new RoomTypePair<int, string>( key.RoomTypeId.Value, key.AccommodationRemark)).ToDictionary(key => key.Value, key => key.AccommodationRemark);

            var boardList = model.StopSaleBoards.Where(c => c.State != State.Deleted).Select(p => p.BoardId).ToList();

            CheckStopSaleForReservationRequest request = new CheckStopSaleForReservationRequest()
            {
                hotelId = model.HotelId.GetValueOrDefault(0),
                endDate = model.EndDate.Value,
                beginDate = model.BeginDate.Value,
                operatorList = operatorList,
                roomList = roomList,
                boardList = boardList,
                isCheckin = model.IsCheckinStop.GetValueOrDefault(),

            };
            bool rezervasyonVarmi = BelteTixMain.rClient.CheckStopSaleForReservation(request);
            if (rezervasyonVarmi)
            {
                // The message goes into Descriptions, not Errors, so it only warns and processing
                // continues.
                ErrorsResult.Descriptions.Add(new WebMessage() { Description = BelteTixMain.kelimeKontrol("", "Tarihler arasında  gönderilmeyen  rezervasyonlar var") });

            }
            if (Successor != null) { return Successor.Execute(model); }
            return ErrorsResult;

        }
    }
}
