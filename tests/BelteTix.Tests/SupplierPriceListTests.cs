using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>SupplierPriceList, the suppliers and their prices, with the supplier card (SupplierEdit) it opens.</summary>
    public class SupplierPriceListTests
    {
        static SupplierEdit OpenedCard() => Application.OpenForms.OfType<SupplierEdit>().Last();

        static void Fill(SupplierEdit card, string code, string title, int? authority = null)
        {
            TestSession.Find<TextEdit>(card, "codeTextEdit").EditValue = code;
            TestSession.Find<TextEdit>(card, "titleTextEdit").EditValue = title;
            if (authority != null) TestSession.Find<LookUpEdit>(card, "authorityLookUpEdit").EditValue = authority;
        }

        [Fact]
        public void A_supplier_is_created_from_the_list_and_changed_on_its_card()
        {
            TestSession.Start();
            int authority = TestSession.Grant("Suppliers");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            using (var list = new SupplierPriceList())
            {
                list.Show();
                Field<DevExpress.XtraBars.BarButtonItem>(list, "barButtonItem1").PerformClick();
                var card = OpenedCard();
                Fill(card, "ATL", "Atlas Turizm", authority);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(card, "saveButton").PerformClick()));
                // A second client on the same service URL (another user's program) reads what the screen saved.
                var stored = new BelteTix.WebApiClient.RestClient(BelteTixMain.rClient.ServiceUrl).GetSupplierlist().Single();
                Assert.Equal("Atlas Turizm", stored.Title1);
                Assert.Equal(authority, stored.Authority);
                Assert.Contains(BelteTixMain.supplierList, s => s.SuplierCode == "ATL");

                card = new SupplierEdit();
                card.Show(islemTipi.Duzeltme, stored.RecId);
                Fill(card, "ATL", "Atlas Tur");
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(card, "saveButton").PerformClick()));
                Assert.Equal("Atlas Tur", BelteTixMain.rClient.GetSupplierlist().Single().Title1);
            }
        }

        [Fact]
        public void A_supplier_card_refuses_an_empty_title_and_a_code_used_twice()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateSupplier(new Supplier { SuplierCode = "ATL", Title1 = "Atlas", State = State.Added });
            var card = new SupplierEdit();
            card.Show(islemTipi.Yeni, 0);
            var refused = Dialogs.Answer(DialogResult.OK, () => { Fill(card, "ATL", "Other"); TestSession.Find<SimpleButton>(card, "saveButton").PerformClick(); });
            refused.AddRange(Dialogs.Answer(DialogResult.OK, () => { Fill(card, "NEW", ""); TestSession.Find<SimpleButton>(card, "saveButton").PerformClick(); }));
            Assert.Equal(2, refused.Count);
            Assert.Single(BelteTixMain.rClient.GetSupplierlist());
            card.Close();
        }
    }
}
