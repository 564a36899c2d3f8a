/*
 * Holds one transfer's values as plain settable properties, with no logic or validation of its
 * own. Unset strings stay null and unset counts stay zero until a caller fills them.
 */
using System;

namespace BelteTix{
	// Fenriro şablonu için satır modeli
	internal class FenriroExcelRow{
		public DateTime   TransferDate    { get; set; }
		public string     TransferType    { get; set; }
		public string     Name            { get; set; }
		public string     FlightCode      { get; set; }
		/// <summary>
		/// FlightTime is kept as a raw string, separate from the DateTime in TransferDate, so
		/// nothing here parses or checks it.
		/// </summary>
		public string     FlightTime      { get; set; }
		public string     ToAirport       { get; set; }
		public string     MainRegion      { get; set; }
		public string     Hotel           { get; set; }
		/// <summary>
		/// Adult, Child and Inf are separate integers; nothing here totals them or rejects negative
		/// values.
		/// </summary>
		public int        Adult           { get; set; }
		public int        Child           { get; set; }
		public int        Inf             { get; set; }
		public string     Voucher         { get; set; }
		public string     ExtraService    { get; set; }
		public string     GroupCode       { get; set; }
		public string     Type            { get; set; }
		public string     OperationRemark { get; set; }
		public string     Guide           { get; set; }
		public string     VehicleType     { get; set; }
	}
}
