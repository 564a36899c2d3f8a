namespace BelteTix
{
    /// <summary>A column offered for an Excel export: its caption (DisplayMember) and field name (ValueMember).</summary>
    public class ExcelColums
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }
}
