/*
 * Holds TO, three integer passenger counts and nullable money amounts; nothing here derives
 * TOTAL_PAX.
 */
namespace BelteTix{
	internal class ExportObject{
		public string    TO         { get; set; }
		public int       ARR_PAX    { get; set; }
		public int       DEP_PAX    { get; set; }
		public int       TOTAL_PAX  { get; set; }
		/// <summary>
		/// Nullable, so a missing amount stays null rather than zero.
		/// </summary>
		public double?   INCOME     { get; set; }
		public double?   COST       { get; set; }
		public double?   KALAN_NET  { get; set; }
		public double?   CIFT_YON   { get; set; }
		public string    DOVIZ      { get; set; }
	}
}
