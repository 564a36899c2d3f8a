/*
 * Edits the cities as a code list with no code column, where each row needs a name and a country.
 * Rows are loaded, saved and deleted through the remote client, and the rows handed to Publish
 * replace the shared city list.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The cities (Şehir), each of a country.</summary>
    public class CityList : CodeListForm<City>
    {
        /// <summary>
        /// The lookup lambda reads BelteTixMain.CountryList when it is invoked, not when the form
        /// is built, so it sees the list as it stands then.
        /// </summary>
        public CityList() : base("CityList", "Şehir", null,
            new CodeField("Name", "Adı", true),
            new CodeField("CountryId", "Ülke", true) { LookupSource = () => BelteTixMain.CountryList, DisplayMember = "CountryName" })
        {
        }

        protected override List<City> LoadRows() => BelteTixMain.rClient.GetCityList();
        protected override returnMessage SaveRow(City row) => BelteTixMain.rClient.UpdateCity(row);
        protected override returnMessage DeleteRow(City row) => BelteTixMain.rClient.DeleteCity(row.RecId);
        protected override void Publish(List<City> fresh) => BelteTixMain.CityList = fresh;
    }
}
