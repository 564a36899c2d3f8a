/*
 * Ties the airline list to the service. Rows are read with GetFlightCompanyList, each row is saved
 * with UpdateFlightCompany, and a row is deleted by its RecId. Code and Name carry the true flag.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The airlines (Uçuş Firmaları) the flights belong to.</summary>
    public class FlightCompanyList : CodeListForm<FlightCompany>
    {
        public FlightCompanyList() : base("FlightCompanies", "Uçuş Firmaları", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true))
        {
        }

        /// <summary>
        /// Both arguments of GetFlightCompanyList are passed as empty strings.
        /// </summary>
        protected override List<FlightCompany> LoadRows() => BelteTixMain.rClient.GetFlightCompanyList("", "");
        protected override returnMessage SaveRow(FlightCompany row) => BelteTixMain.rClient.UpdateFlightCompany(row);
        protected override returnMessage DeleteRow(FlightCompany row) => BelteTixMain.rClient.DeleteFlightCompany(row.RecId);
    }
}
