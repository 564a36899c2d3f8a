namespace BelteTix.Reports
{
    /// <summary>A choice of a checked list (the vehicle cost report's vehicles): the text it shows
    /// (Plate, e.g. "34 (07 AB 123)") and the id it stands for (RecId).</summary>
    public class dx<TText, TId>
    {
        public dx(TText plate, TId recId)
        {
            Plate = plate;
            RecId = recId;
        }

        public TText Plate { get; }
        public TId RecId { get; }
    }
}
