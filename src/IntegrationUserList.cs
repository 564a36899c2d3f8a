using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The integration users (Entegrasyon Kullanıcıları): the outside systems that read the
    /// company's products through the service, with their permissions. New, Edit and View open the
    /// user card (IntegrationUserEdit), which refreshes this list after a save.</summary>
    public class IntegrationUserList : CodeListForm<IntegrationUser>
    {
        public IntegrationUserList() : base("IntegrationUserList", "Entegrasyon Kullanıcıları", "Code",
            new CodeField("Code", "Kod"),
            new CodeField("Name", "Adı"),
            new CodeField("IntegrationType", "Tip"),
            new CodeField("IsActive", "Aktif"))
        {
        }

        protected override void Edit(IntegrationUser row, islemTipi action) =>
            RecordEditors.Open(this, "IntegrationUserEdit", null, action, row.RecId);

        protected override List<IntegrationUser> LoadRows() => BelteTixMain.rClient.GetIntegrationUsers();
        protected override returnMessage SaveRow(IntegrationUser row) => BelteTixMain.rClient.UpdateIntegrationUser(row);
        protected override returnMessage DeleteRow(IntegrationUser row) => BelteTixMain.rClient.DeleteIntegrationUser(row.RecId);
        protected override void Publish(List<IntegrationUser> fresh) => BelteTixMain.IntegrationUsers = fresh;
    }
}
