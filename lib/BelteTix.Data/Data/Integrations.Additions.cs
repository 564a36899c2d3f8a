// BelteTix.Data: records and codes of the operator text integrations, invoice matching and imports,
// as those screens and the Web API use them.
using System;
using System.Collections.Generic;

namespace BelteTix.Data
{
    /// <summary>What an invoice match line pays for (InvoiceMatch.Type).</summary>
    public enum eCalcType
    {
        Accom = 0,
        Meal = 1,
        Transfer = 2,
        Extra = 3,
        Extra2 = 4,
    }

    /// <summary>Where an invoice match comes from (1 is a reclamation).</summary>
    public enum eMatchSourceType
    {
        Manuel = 0,
        Hbs = 2,
    }

    /// <summary>Customer.CalcAge: whether a guest's age is worked out from the birth date to today.</summary>
    public enum CalcAgeType
    {
        Disable = 0,
        Bugun = 1,
    }

    /// <summary>PriceListDetail.Extra of the plain price rows.</summary>
    public enum CalcDetailType
    {
        Normal = 0,
    }

    /// <summary>CustomerPriceDetail.Type: an adult's or a child's price.</summary>
    public enum CustomerPriceType
    {
        Normal = 1,
        Child = 2,
    }

    /// <summary>ReservationCustomer.SrcTransfer / TrgTransfer: the guest has an arrival (departure) transfer or not.</summary>
    public enum Transfer
    {
        Yok = 0,
        Var = 1,
    }

    /// <summary>ReservationDetail.Type of a transfer line.</summary>
    public static class ReservationDetailType
    {
        public const int Transfer = 2;
    }

    /// <summary>ReservationDetail.Direction: the first (arrival) leg.</summary>
    public enum ReservationDirection
    {
        First = 0,
    }

    /// <summary>A detail's tour-operator (Samo) routing settings.</summary>
    public class ReservationDetailSamo
    {
        public int RotaSegmentTipi { get; set; }
        public int HareketYnc { get; set; }
        public bool SetupLimit { get; set; }
        public int SatisFirmasi { get; set; }
    }

    /// <summary>A service sold with a reservation detail.</summary>
    public class ReservationDetailService
    {
        public int RecId { get; set; }
    }

    /// <summary>One reservation of a Tui file with its guests; ReservationId links it to the
    /// reservation made from it.</summary>
    public class TuiReservation : StateObject
    {
        public int RecId { get; set; }
        public State State { get; set; }
        public string FilePath { get; set; }
        public int ReservationId { get; set; }
        public long TourOpId { get; set; }
        public int ResStatus { get; set; }
        public string Hotel { get; set; }
        public string RoomType { get; set; }
        public string Board { get; set; }
        public int? RoomNumber { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckoutDate { get; set; }
        public int Day { get; set; }
        public DateTime? SaleDate { get; set; }
        public List<TuiReservationGuest> TuiReservationGuestList { get; set; } = new List<TuiReservationGuest>();
    }
}
