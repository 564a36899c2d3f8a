// Stand-in for the Web API service: the calls of the operator text integrations, invoice matching
// and imports, done on the local store.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The connection string of the older agency database (a SQL Server) that the product
        /// import reads: the service answers the "AgencyDatabase" connection string of the configuration
        /// (the program's BelteTix.exe.config), which points at this machine; empty when it names none.</summary>
        public string GetConnecttionStringFromDb() => ConfigurationManager.ConnectionStrings["AgencyDatabase"]?.ConnectionString ?? "";

        /// <summary>The operator's country codes matched to our countries.</summary>
        public List<CrossCountry> GetCrossCountries(int operatorId) => Rows<CrossCountry>(Eq("OperatorRecId", operatorId));

        /// <summary>The operator hotel codes whose reservations are not imported: the codes listed
        /// (one a line, or comma-separated) in the operator's "Otel" exclude lists.</summary>
        public List<string> GetExcludeHotelList(int operatorId)
            => Rows<ResCrossFormatInfo>(Eq("OperatorId", operatorId), Eq("Kind", "Otel"))
                .SelectMany(f => (f.ResCrossExcludeLists ?? "").Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(c => c.Trim()).Where(c => c != "").Distinct().ToList();

        /// <summary>With a Tui reservation and a reservation id: links the two and answers that Tui
        /// reservation. Else: the Tui reservations of that file that no reservation was made from yet.</summary>
        public List<TuiReservation> GetTuiReservation(int tuiId, int recId, string filePath)
        {
            if (tuiId > 0 && recId > 0)
                return Change<TuiReservation>(t => t.RecId == tuiId, t => t.ReservationId = recId);
            return Rows<TuiReservation>(Eq("FilePath", filePath), Eq("ReservationId", 0));
        }

        /// <summary>The tour-operator system's reservations made from begin up to end.</summary>
        public List<BelteTix.Samo.Data.SamoReservation> GetSamoReservations(DateTime begin, DateTime end, string source, string web)
            => Rows<BelteTix.Samo.Data.SamoReservation>(Dates("ResDate", begin, end));
    }
}
