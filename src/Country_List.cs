/*
 * Binds the country code list to the server client. Rows come from GetCountrylist, a saved row
 * goes whole to UpdateCountry, and a deleted row is sent by its RecId alone.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The countries (Ülke) of guests, operators and cities.</summary>
    public class Country_List : CodeListForm<Country>
    {
        public Country_List() : base("Countries", "Ülke", "CountryCode",
            new CodeField("CountryCode", "Kod", true),
            new CodeField("CountryName", "Adı", true),
            new CodeField("ETDSCode", "ETDS Kodu"))
        {
        }

        protected override List<Country> LoadRows() => BelteTixMain.rClient.GetCountrylist();
        protected override returnMessage SaveRow(Country row) => BelteTixMain.rClient.UpdateCountry(row);
        protected override returnMessage DeleteRow(Country row) => BelteTixMain.rClient.DeleteCountry(row.RecId);
        /// <summary>
        /// This replaces the shared BelteTixMain.CountryList, which the customer list's Country
        /// lookup reads through its lambda.
        /// </summary>
        protected override void Publish(List<Country> fresh) => BelteTixMain.CountryList = fresh;
    }
}
