using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The companies (Şirketler) the hotels work with.</summary>
    public class CompanyList : CodeListForm<Company>
    {
        public CompanyList() : base("Companies", "Şirketler", "CompanyCode",
            new CodeField("CompanyCode", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("Title1", "Ünvan 1"),
            new CodeField("Title2", "Ünvan 2"),
            new CodeField("CompanyTitle", "Şirket Ünvanı"))
        {
        }

        protected override List<Company> LoadRows() => BelteTixMain.rClient.GetCompanylist();
        protected override returnMessage SaveRow(Company row) => BelteTixMain.rClient.UpdateCompany(row);
        protected override returnMessage DeleteRow(Company row) => BelteTixMain.rClient.DeleteCompany(row.RecId);
        protected override void Publish(List<Company> fresh) => BelteTixMain.companyList = fresh;
    }
}
