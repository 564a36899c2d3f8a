// BelteTix.Data.FlightDate: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class FlightDate : StateObject
    {
        public double AdultPrice { get; set; }
        /// <summary>
        /// BabyEnd and ChildEnd are bytes, so each holds only whole values from 0 to 255.
        /// </summary>
        public byte BabyEnd { get; set; }
        public double BabyPrice { get; set; }
        public int Capacity { get; set; }
        public byte ChildEnd { get; set; }
        public double ChildPrice { get; set; }
        public int CurrencyId { get; set; }
        /// <summary>
        /// Nullable, so null means no value here, unlike the other ints, which read 0 when unset.
        /// </summary>
        public int? DefaultReturnFlight { get; set; }
        public double FlightCost { get; set; }
        /// <summary>
        /// FlightDate1 carries the date, while TakeOffTime and LandingTime are separate DateTime
        /// values; nothing here keeps their date parts in step with it.
        /// </summary>
        public DateTime FlightDate1 { get; set; }
        public DateTime LandingTime { get; set; }
        public int LuggageCap { get; set; }
        public State State { get; set; }
        public DateTime TakeOffTime { get; set; }
        public int RecId { get; set; }
        public int FlightId { get; set; }
        public int CabinClassId { get; set; }
    }
}
