using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Import;
using BelteTix.WebApiClient;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The contract import (ImportContractForm) as the main window's item opens it: the partner's
    /// system is a store file the test writes (through a client on its own folder); the integration user's
    /// "Renlator" service points at it. Logging in and fetching lists the partner's sale contracts waiting
    /// for import; without a "Renlator" service, or with a wrong password, nothing is fetched.</summary>
    public class ImportContractFormTests
    {
        class Partner { public string Folder; public User Agency; public Contract Contract; }

        /// <summary>The partner's store: its agency user, a hotel, a currency and a sale contract for the agency
        /// left in the ReserveError state (waiting for import).</summary>
        static Partner WritePartner()
        {
            var p = new Partner { Folder = Path.Combine(TestSession.Folder, "Partner") };
            var client = new RestClient(p.Folder);
            // The database the import's connection check names.
            client.changeDb("BelteTixEntities");
            client.UpdateUser(new User { UserCode = "acente", Password = "gizli", UserName = "Acente" });
            p.Agency = client.getUserByCode("acente");
            var hotel = new Hotel { HotelCode = "DNZ", HotelName = "Deniz Otel" };
            hotel.RecId = client.UpdateHotel(hotel).RecId;
            var currency = new Currency { Code = "EUR", CurencyCode = "EUR", CurrencyName = "Euro" };
            currency.RecId = client.UpdateCurrency(currency).RecId;
            p.Contract = new Contract { HotelId = hotel.RecId, CurrencyId = currency.RecId, Remark = "Yaz 2025", BuySale = (short)ContractProperty.Sale,
                BoardCosts = new List<BoardCost>(), ContractOperatorLists = new List<ContractOperatorList> { new ContractOperatorList { OperatorId = p.Agency.RecId } } };
            p.Contract.RecId = client.UpdateContract(p.Contract).RecId;
            client.UpdateContractIntStatusTable(new ContractIntegrationRequest { Contracts = new List<int> { p.Contract.RecId }, SendStatus = PacketSendStatus.ReserveError, OperatorId = p.Agency.RecId });
            return p;
        }

        /// <summary>Our integration user whose "Renlator" service is the partner's store.</summary>
        static IntegrationUser StoreIntegrationUser(Partner p, string password, string serviceName = "Renlator")
        {
            var op = new Operator { OperatorCode = "PRT", Code = "PRT", Name = "Partner", State = State.New };
            BelteTixMain.rClient.UpdateOperator(op);
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            var user = new IntegrationUser { Code = "PRT", Name = "Partner", IsActive = true,
                IntegrationServiceConfigs = new List<IntegrationServiceConfig> { new IntegrationServiceConfig { Name = serviceName, Address = p.Folder, Username = "acente", Password = password } },
                IntegrationOperatorPermissions = new List<IntegrationOperatorPermission> { new IntegrationOperatorPermission { OperatorId = BelteTixMain.operatorList.Single().RecId } } };
            BelteTixMain.rClient.UpdateIntegrationUser(user);
            BelteTixMain.IntegrationUsers = BelteTixMain.rClient.GetIntegrationUsers();
            return BelteTixMain.IntegrationUsers.Single();
        }

        static List<string> Press(Form form, string button) => Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(form, button).PerformClick());

        [Fact]
        public void Logging_in_to_the_partner_and_fetching_lists_its_contracts_waiting_for_import()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var user = StoreIntegrationUser(partner, "gizli");
            using (var form = new ImportContractForm())
            {
                form.Show();
                Enter(form, "sle_IntegrationUser", user.RecId);
                Assert.Contains("Entegratör Apisine giriş yapıldı", Press(form, "sb_Login"));
                Press(form, "sb_GetContract");

                var shown = ((IEnumerable)Field<BindingSource>(form, "bs_SourceContract").DataSource).Cast<BuyContractInfo>().ToList();
                Assert.Equal(partner.Contract.RecId, Assert.Single(shown).RecId);
            }
        }

        [Fact]
        public void Without_a_Renlator_service_or_with_a_wrong_password_nothing_is_fetched()
        {
            ContractsData.Start();
            var partner = WritePartner();
            var user = StoreIntegrationUser(partner, "yanlis", "Baska");
            using (var form = new ImportContractForm())
            {
                var shown = Dialogs.Answer(DialogResult.OK, () => { form.Show(); Application.DoEvents(); });
                Assert.Contains("Entegrasyon tanımları eksik", shown);
                Assert.False(Field<SimpleButton>(form, "sb_Login").Enabled);
            }

            user.IntegrationServiceConfigs.Single().Name = "Renlator";
            user.IntegrationServiceConfigs.Single().State = State.Modified;
            BelteTixMain.rClient.UpdateIntegrationUser(user);
            BelteTixMain.IntegrationUsers = BelteTixMain.rClient.GetIntegrationUsers();
            using (var form = new ImportContractForm())
            {
                form.Show();
                Enter(form, "sle_IntegrationUser", user.RecId);
                Assert.Contains(Press(form, "sb_Login"), t => t.StartsWith("Entegratör Apisine giriş yapılamadı.Hata:"));
                Assert.False(Field<SimpleButton>(form, "sb_GetContract").Enabled);
            }
        }
    }
}
