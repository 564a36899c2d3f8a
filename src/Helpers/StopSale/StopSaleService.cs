/*
 * Builds a new handler chain on each save and runs the model through it. The order is field
 * checks, then StopSaleCreator, then StopSaleBalloonControl, then the reservation check. The
 * creator's progress messages are passed on through this service's StopSaleInformation event.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Helpers.StopSale;
using BelteTix.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelteTix.Helpers.StopSale
{
    public class StopSaleService
    {
        public List<OperatorView> OperatorView { get; set; }
        public List<OperatorView> MarketView { get; set; }
        public List<OperatorView> OperatorGroupView { get; set; }
        public List<OperatorView> BoardView { get; set; }
        public List<OperatorView> HaricOperatorView { get; set; }

        public List<RoomTypeHotelForStop> RoomTypes { get; set; }
        public delegate void OnStopSaleInformation(string msg, StopSaleBase sender);
        public event OnStopSaleInformation StopSaleInformation;

        public islemTipi ActionType { get; set; }

        public NotificationForWeb SaveChanges(ResStopSale model)
        {
            var fieldControl = new StopSaleFieldControl();
            var stopSaleControl = new StopSaleCreator();
            var messageControl = new StopSaleBalloonControl();
            var reservationControl = new StopSaleReservationControl();
            // Only the first handler receives the lookup lists and ActionType; the other handlers
            // are created without them here.
            fieldControl.BoardView = this.BoardView;
            fieldControl.OperatorView = this.OperatorView;
            fieldControl.OperatorGroupView = this.OperatorGroupView;
            fieldControl.HaricOperatorView = this.HaricOperatorView;
            fieldControl.MarketView = this.MarketView;
            fieldControl.RoomTypes = this.RoomTypes;
            fieldControl.ActionType = ActionType;
            fieldControl.NextAction(stopSaleControl);
            stopSaleControl.NextAction(messageControl);
            messageControl.NextAction(reservationControl);
            // Each call creates a new creator, so this subscription is made on a fresh object
            // every time and the handler is not stacked across saves.
            stopSaleControl.StopSaleInformation += ProgrssHandler;
            // The result is whatever the chain returns, starting from the field checks.
            return fieldControl.Execute(model);


        }

        protected virtual void ProgrssHandler(string msg, StopSaleBase sender)
        {

            // Raises the event again for outside listeners; if nobody has subscribed, the message
            // is dropped.
            StopSaleInformation?.Invoke(msg, sender);

        }

    }
}
