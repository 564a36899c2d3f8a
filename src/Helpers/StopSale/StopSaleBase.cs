/*
 * Base of a chain of stop-sale checks, where each link's Execute inspects a ResStopSale and passes
 * it to Successor. NextAction links the next check and gives it this link's ErrorsResult and
 * lookup lists, so every link adds messages to one shared NotificationForWeb. Because these are
 * reference assignments, a list replaced on this link after linking does not reach the successor.
 */
using BelteTix.Data;

using System.Collections.Generic;

namespace BelteTix.Helpers.StopSale
{
    public abstract class StopSaleBase
    {
        protected StopSaleBase Successor { get; private set; }
        public NotificationForWeb ErrorsResult { get; set; }
        public List<OperatorView> OperatorView { get; set; }
        public List<OperatorView> BoardView { get; set; }
        public List<OperatorView> MarketView { get; set; }
        public List<OperatorView> OperatorGroupView { get; set; }
        public List<OperatorView> HaricOperatorView { get; set; }
        public List<RoomTypeHotelForStop> RoomTypes { get; set; }
        public bool StopProsses { get; set; }
        public islemTipi ActionType { get; set; }
        public StopSaleBase()
        {
            // Each link starts with its own result; NextAction swaps the successor's result for
            // this one.
            ErrorsResult = new NotificationForWeb(); 
        }
        public abstract NotificationForWeb Execute(ResStopSale model);
        /// <summary>
        /// Link head to tail: if a successor links onward first, its own successor keeps that
        /// successor's earlier result and the messages are not shared.
        /// </summary>
        public void NextAction(StopSaleBase successor)
        {
            Successor = successor;
            Successor.ErrorsResult = ErrorsResult;
            Successor.OperatorView = OperatorView;
            Successor.BoardView = BoardView;
            Successor.MarketView = MarketView;
            Successor.OperatorGroupView = OperatorGroupView;
            Successor.HaricOperatorView = HaricOperatorView;
            Successor.RoomTypes = RoomTypes;
            Successor.ActionType = ActionType;
        }
    }
}
