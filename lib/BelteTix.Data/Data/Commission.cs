// BelteTix.Data.Commission: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Commission rule with adult, child and baby prices, an adult rate, a fixed price, a NetGross
    /// value, a ticket date range and filters. Because Commission already derives from
    /// NotifyingRecord, StateObject must be an interface. Most properties store through the base
    /// Set helper into a private backing field. Authority, Code, Name and GuideId are
    /// auto-properties that bypass Set.
    /// </summary>
    public class Commission : NotifyingRecord, StateObject
    {
        public decimal AdultPrice { get => adultPrice_; set => Set(ref adultPrice_, value); }
        public decimal AdultRate { get => adultRate_; set => Set(ref adultRate_, value); }
        public decimal BabyPrice { get => babyPrice_; set => Set(ref babyPrice_, value); }
        public decimal ChildPrice { get => childPrice_; set => Set(ref childPrice_, value); }
        /// <summary>
        /// This property has no initializer, so CommissionFilters is null until assigned, unlike
        /// the empty lists other records start with.
        /// </summary>
        public List<CommissionFilter> CommissionFilters { get => commissionFilters_; set => Set(ref commissionFilters_, value); }
        public int? CommissionType { get => commissionType_; set => Set(ref commissionType_, value); }
        public int FilterType { get => filterType_; set => Set(ref filterType_, value); }
        public decimal FixedPrice { get => fixedPrice_; set => Set(ref fixedPrice_, value); }
        public int NetGross { get => netGross_; set => Set(ref netGross_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public DateTime TicketBeginDate { get => ticketBeginDate_; set => Set(ref ticketBeginDate_, value); }
        public DateTime TicketEndDate { get => ticketEndDate_; set => Set(ref ticketEndDate_, value); }
        public int Authority { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int? GuideId { get; set; }
    
        /// <summary>
        /// These are the backing fields for the Set-routed properties. A new property that should
        /// go through Set needs its own field here.
        /// </summary>
        private decimal adultPrice_;
        private decimal adultRate_;
        private decimal babyPrice_;
        private decimal childPrice_;
        private List<CommissionFilter> commissionFilters_;
        private int? commissionType_;
        private int filterType_;
        private decimal fixedPrice_;
        private int netGross_;
        private int recId_;
        private State state_;
        private DateTime ticketBeginDate_;
        private DateTime ticketEndDate_;
    }
}
