namespace BelteTix
{
    /// <summary>
    /// The head of one supplier booking in the booking list the supplier web service answers:
    /// its attributes, as text.
    /// </summary>
    public class JuniperBooking
    {
        public string Id { get; set; }
        public string Status { get; set; }
        public string BookingCode { get; set; }
        public string BookingDate { get; set; }
        public string LastModifiedDate { get; set; }
        public string AgencyRef { get; set; }
    }
}
