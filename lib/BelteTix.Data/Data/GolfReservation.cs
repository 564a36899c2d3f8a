// BelteTix.Data.GolfReservation: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// A golf reservation in which each public property reads its private backing field and writes
    /// through the inherited Set helper, passing the field by reference, so whatever Set does runs
    /// on each assignment.
    /// </summary>
    public class GolfReservation : NotifyingRecord, StateObject
    {
        /// <summary>
        /// Set runs only when a whole list is replaced, so adding to or removing from the current
        /// list does not call the setter. Both lists start as null.
        /// </summary>
        public List<GolfReservationCustomer> GolfReservationCustomers { get => golfReservationCustomers_; set => Set(ref golfReservationCustomers_, value); }
        public List<GolfReservationDetail> GolfReservationDetails { get => golfReservationDetails_; set => Set(ref golfReservationDetails_, value); }
        public int? HotelReservationId { get => hotelReservationId_; set => Set(ref hotelReservationId_, value); }
        public int? OperatorId { get => operatorId_; set => Set(ref operatorId_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public string Voucher { get => voucher_; set => Set(ref voucher_, value); }
    
        /// <summary>
        /// These are the backing fields for the properties above. Assign them only through the
        /// properties, because writing a field directly skips Set.
        /// </summary>
        private List<GolfReservationCustomer> golfReservationCustomers_;
        private List<GolfReservationDetail> golfReservationDetails_;
        private int? hotelReservationId_;
        private int? operatorId_;
        private int recId_;
        private State state_;
        private string voucher_;
    }
}
