namespace BelteTix
{
    /// <summary>The flights of an operator's reservation file read and matched to the stored reservations
    /// (the text integration screen on the file of the import definition, recr), opened from the
    /// import list for the flight-update kinds of definition.</summary>
    public class TextFlightUpdate : TextIntegrationForm
    {
        public TextFlightUpdate()
        {
            Name = "TextFlightUpdate";
        }
    }
}
