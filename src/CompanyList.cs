/*
 * Lists company records through CodeListForm: the constructor passes the company columns, and the
 * overrides load, save and delete through BelteTixMain.rClient and store each loaded list in
 * BelteTixMain.companyList; unlike the commission list, no Edit override is given.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The companies (Şirketler) the hotels work with.</summary>
    public class CompanyList : CodeListForm<Company>
    {
        /// <summary>
        /// Passes "CompanyCode" rather than null as the third base argument, and no column sets a
        /// LookupSource.
        /// </summary>
        public CompanyList() : base("Companies", "Şirketler", "CompanyCode",
            new CodeField("CompanyCode", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("Title1", "Ünvan 1"),
            new CodeField("Title2", "Ünvan 2"),
            new CodeField("CompanyTitle", "Şirket Ünvanı"),
            new CodeField("CompanyLogo", "Logo"),
            new CodeField("Adress", "Adres"),
            new CodeField("Address1", "Adres 1"),
            new CodeField("Address2", "Adres 2"),
            new CodeField("Address3", "Adres 3"),
            new CodeField("Tel1", "Telefon 1"),
            new CodeField("Tel2", "Telefon 2"),
            new CodeField("Tel3", "Telefon 3"),
            new CodeField("Fax1", "Faks 1"),
            new CodeField("Fax2", "Faks 2"),
            new CodeField("Fax3", "Faks 3"),
            new CodeField("Email1", "E-Mail 1"),
            new CodeField("Email2", "E-Mail 2"),
            new CodeField("Email3", "E-Mail 3"),
            new CodeField("TaxOffice", "Vergi Dairesi"),
            new CodeField("TaxNo", "Vergi No"))
        {
        }

        protected override List<Company> LoadRows() => BelteTixMain.rClient.GetCompanylist();
        protected override returnMessage SaveRow(Company row) => BelteTixMain.rClient.UpdateCompany(row);
        /// <summary>
        /// Deletion sends only RecId to the service, not CompanyCode.
        /// </summary>
        protected override returnMessage DeleteRow(Company row) => BelteTixMain.rClient.DeleteCompany(row.RecId);
        /// <summary>
        /// Replaces the shared BelteTixMain.companyList reference with the loaded list rather than
        /// changing the old list.
        /// </summary>
        protected override void Publish(List<Company> fresh) => BelteTixMain.companyList = fresh;
    }
}
