using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The operator card (OperatorEdit) as the operator list opens it: an operator typed in is
    /// saved and an operator without a name is refused.</summary>
    public class OperatorEditTests
    {
        /// <summary>Opens the card (modal, as the list opens it) and lets the test fill it; returns the messages shown.</summary>
        static System.Collections.Generic.List<string> WithCard(islemTipi action, int recId, System.Action<OperatorEdit> work)
        {
            using (var card = new OperatorEdit())
                return Dialogs.Answer(DialogResult.Yes, () => card.Show(action, recId), form =>
                {
                    try { work((OperatorEdit)form); }
                    finally { if (!form.IsDisposed) form.Close(); }
                });
        }

        [Fact]
        public void An_operator_typed_in_is_saved()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");

            WithCard(islemTipi.Yeni, 0, card =>
            {
                Enter(card, "textEdit1", "TUI");
                Enter(card, "textEdit2", "Tui Deutschland");
                Enter(card, "yetkiKoduLookUpEdit", authority);
                Click(card, "barButtonItem1");
                Pump(() => !card.Visible);
            });

            var stored = BelteTixMain.rClient.GetOperatorlist().Single();
            Assert.Equal("TUI", stored.OperatorCode);
            Assert.Equal("Tui Deutschland", stored.OperatorName);
            Assert.Equal(authority, stored.Authority);
        }

        [Fact]
        public void An_operator_without_a_name_is_refused()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            var shown = new System.Collections.Generic.List<string>();
            WithCard(islemTipi.Yeni, 0, card =>
            {
                Enter(card, "textEdit1", "TUI");
                Enter(card, "yetkiKoduLookUpEdit", authority);
                shown = Click(card, "barButtonItem1", DialogResult.Yes);
            });

            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?", "Adı Giriniz" }, shown);
            Assert.Empty(BelteTixMain.rClient.GetOperatorlist());
        }
    }
}
