/*
 * Asks the remote client's StopSaleHaveBallon call whether the stop-sale's hotel, period,
 * operators and room types clash, and adds a warning to the shared result when it returns true.
 * Operator and room entries marked Must_Be_Deleted are left out of the request. After the check
 * the model goes to the next link, or the accumulated result is returned when this link is last.
 */
using BelteTix.Data;
using BelteTix.WebApiClient;
using Renlator.Library;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix.Helpers.StopSale
{
    public class StopSaleBalloonControl : StopSaleBase
    {
        public override NotificationForWeb Execute(ResStopSale model)
        {
            // Every kept operator entry must have an OperatorId, since .Value throws on a null
            // one.
            List<int> OperatorIds = model.StopSaleOperatorLists.Where(c => c.State != BelteTix.Data.State.Must_Be_Deleted).Select(p => p.OperatorId.Value).ToList();

            // Two kept rooms with the same RoomTypeId make ToDictionary throw.
            Dictionary<int, string> RoomTypes = model.StopSaleRooms.Where(c => c.State != BelteTix.Data.State.Must_Be_Deleted)
                                                                  .Select(key => new { Key = key.RoomTypeId.Value, key.AccommodationRemark })
                                                                  .ToDictionary(key => key.Key, key => key.AccommodationRemark);
			List<int> RoomTypeIdList = RoomTypes.Keys.ToList();

			// A missing begin or end date falls back to a fixed early or late bound, so the check
			// spans an open period; a missing hotel id becomes 0.
			var response = BelteTixMain.rClient.StopSaleHaveBallon(model.HotelId.GetValueOrDefault(), Convert.ToDateTime(model.BeginDate ?? new DateTime(1900,1,1)), Convert.ToDateTime(model.EndDate ?? new DateTime(2099, 12, 31)), OperatorIds, RoomTypeIdList, 0);
			if (response == true)
			{
				ErrorsResult.Descriptions.Add(new WebMessage
				{
                    Description = BelteTixMain.kelimeKontrol("", "Tarihler Arasında Balon Rezervasyon Girilmiş", false)
                });
            }
               
            if (Successor != null)
                return Successor.Execute(model);
            else
                return ErrorsResult;
        }
    }
}
