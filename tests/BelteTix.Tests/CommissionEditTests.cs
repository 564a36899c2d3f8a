using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The commission card (CommissionEdit) as the commission list's New opens it: a commission typed
    /// in through its shown editors (rate, prices, the guide of an "other" commission, a filter row) is stored and the list shows it after the save, with its code, name and kind,
    /// also with a compulsory code typed in its text box; one without a code or name, or with its ticket dates reversed, is refused.</summary>
    public class CommissionEditTests
    {
        static int Start()
        {
            ContractsData.Start();
            // The program opens one commission list at a time (MainForm's formAcikmi); one another test left open goes.
            foreach (var open in Application.OpenForms.OfType<CommissionList>().ToList()) { open.Close(); open.Dispose(); }
            // The commission kinds and types as MainForm's start fills them.
            BelteTixMain.CommTypeList = new List<CommType> { new CommType { Name = "Normal", Value = 0 }, new CommType { Name = "Bonus", Value = 1 }, new CommType { Name = "Paket", Value = 2 } };
            BelteTixMain.CommissionTypeList = new List<CommissionType> { new CommissionType { Id = 0, Remark = "Satan Rehber" }, new CommissionType { Id = 1, Remark = "Şef Rehber" }, new CommissionType { Id = 2, Remark = "Diğer" } };
            BelteTixMain.operationList.Add(new OperationType("Büyük Eşittir", ">="));
            return EarlyEditTests.Grant("Commissions");
        }

        /// <summary>Clicks the list's New, fills the card and clicks its save (Yes to the confirmation);
        /// the message boxes shown.</summary>
        static List<string> New(CommissionList list, Action<CommissionEdit> fill)
        {
            var texts = new List<string>();
            texts.AddRange(Dialogs.Answer(DialogResult.Yes, () => list.newItem.PerformClick(), form =>
            {
                var card = (CommissionEdit)form;
                fill(card);
                Field<DevExpress.XtraEditors.BaseEdit>(card, "textEdit1").Focus();
                // The save's answer comes back on the window's message loop (the click runs under its context).
                var testContext = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                try
                {
                    texts.AddRange(Click(card, "barButtonItem1"));
                    // A save started shows the wait form until its answer closes it and the card.
                    Pump(() => card.IsDisposed || !card.Visible || !BelteTixMain.Splash.IsSplashFormVisible);
                }
                finally { System.Threading.SynchronizationContext.SetSynchronizationContext(testContext); }
                if (!card.IsDisposed && card.Visible) Dialogs.Answer(DialogResult.Yes, () => card.Close());
            }));
            return texts;
        }

        [Fact]
        public void A_commission_typed_in_is_stored_and_the_list_shows_it()
        {
            int authority = Start();
            var guide = new Guide { GuideCode = "RH1", GuideName = "Ali Rehber" };
            guide.RecId = BelteTixMain.rClient.UpdateGuide(guide).RecId;
            BelteTixMain.guideList = new List<Guide> { guide };
            var hidden = new List<string>();
            using (var list = new CommissionList())
            {
                list.Show();
                var shown = New(list, card =>
                {
                    Enter(card, "textEdit1", "K10");
                    Enter(card, "textEdit2", "Satış komisyonu");
                    Enter(card, "spinEdit1", 10);
                    Enter(card, "calcEdit1", 15m);
                    Enter(card, "calcEdit2", 2.5m);
                    Enter(card, "calcEdit4", 5m);
                    Enter(card, "filterTypeLookUpEdit", 2);
                    Enter(card, "guideLookUpEdit1", guide.RecId);
                    Enter(card, "lookUpEdit1", 1);
                    Enter(card, "dateEdit1", new DateTime(2025, 4, 1));
                    Enter(card, "dateEdit2", new DateTime(2025, 10, 31));
                    Enter(card, "yetkiKoduLookUpEdit", authority);
                    // a filter row entered in the row panel: tours of a date from the first of May on
                    Field<DevExpress.XtraEditors.SimpleButton>(card, "btnAdd").PerformClick();
                    Enter(card, "tableLookUpEdit", "TourDates");
                    Enter(card, "fieldLookUpEdit", "TourDate1");
                    Enter(card, "operatorLookUpEdit", ">=");
                    Enter(card, "logicalOperatorRadioGroup", "And");
                    Enter(card, "akilliDateEdit", new DateTime(2025, 5, 1));
                    Field<DevExpress.XtraEditors.SimpleButton>(card, "btnAccept").PerformClick();
                    hidden.AddRange(new[] { "textEdit1", "textEdit2", "spinEdit1", "calcEdit1", "calcEdit2", "calcEdit4", "filterTypeLookUpEdit", "guideLookUpEdit1", "lookUpEdit1",
                        "dateEdit1", "dateEdit2", "yetkiKoduLookUpEdit", "tableLookUpEdit", "fieldLookUpEdit", "operatorLookUpEdit", "logicalOperatorRadioGroup", "akilliDateEdit", "btnAdd", "btnAccept" }
                        .Where(name => !Field<Control>(card, name).Visible));
                });

                Assert.True(BelteTixMain.rClient.GetCommissionlist().Count == 1, string.Join(" | ", shown));
                var stored = BelteTixMain.rClient.GetCommissionlist().Single();
                Assert.Equal("K10", stored.Code);
                Assert.Equal("Satış komisyonu", stored.Name);
                Assert.Equal((10, 15, 2.5m, 5), (stored.AdultRate, stored.AdultPrice, stored.ChildPrice, stored.FixedPrice));
                Assert.Equal(guide.RecId, stored.GuideId);
                Assert.Equal(1, stored.CommissionType);
                Assert.Equal(new DateTime(2025, 10, 31), stored.TicketEndDate);
                Assert.Equal(authority, stored.Authority);
                Assert.Equal(new[] { ("TourDates", "TourDate1", ">=", "And", "D", (DateTime?)new DateTime(2025, 5, 1)) },
                    stored.CommissionFilters.Select(f => (f.TableName, f.FieldName, f.Operation, f.LogicalOperator, f.FieldType, f.DateTimeValue)));
                Assert.Empty(hidden);
                var listed = Assert.Single((IEnumerable<Commission>)list.gridControl1.DataSource);
                Assert.Equal((stored.RecId, 2.5m), (listed.RecId, listed.ChildPrice));
            }
        }

        [Fact]
        public void Commissions_saved_as_Normal_and_Paket_are_listed_with_their_codes_names_and_kinds()
        {
            Start();
            using (var list = new CommissionList())
            {
                list.Show();
                foreach (var (code, name, kind) in new[] { ("K10", "Satış komisyonu", 0), ("P20", "Paket komisyonu", 2) })
                    New(list, card =>
                    {
                        Enter(card, "textEdit1", code);
                        Enter(card, "textEdit2", name);
                        Enter(card, "lookUpEdit1", kind);
                    });

                var view = list.gridView1;
                Assert.Equal(new[] { "K10 Satış komisyonu Normal", "P20 Paket komisyonu Paket" }, Enumerable.Range(0, view.RowCount)
                    .Select(r => string.Join(" ", new[] { "Code", "Name", "CommissionType" }.Select(f => view.GetRowCellDisplayText(r, f)))).OrderBy(t => t));
            }
        }

        [Fact]
        public void A_commission_without_code_or_name_or_with_its_ticket_dates_reversed_is_refused()
        {
            Start();
            using (var list = new CommissionList())
            {
                list.Show();
                Assert.Contains("Komisyon Kodu Giriniz", New(list, card => Enter(card, "textEdit2", "Satış komisyonu")));
                Assert.Contains("Komisyon Adı Giriniz", New(list, card => Enter(card, "textEdit1", "K10")));
                Assert.Contains("Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz!", New(list, card =>
                {
                    Enter(card, "textEdit1", "K10");
                    Enter(card, "textEdit2", "Satış komisyonu");
                    Enter(card, "dateEdit1", new DateTime(2025, 10, 31));
                    Enter(card, "dateEdit2", new DateTime(2025, 4, 1));
                }));
                Assert.Empty(BelteTixMain.rClient.GetCommissionlist());
            }
        }

        [Fact]
        public void A_commission_whose_compulsory_code_is_typed_in_its_text_box_is_stored()
        {
            Start();
            // Kod 1 is made compulsory on the code caption screen; with no preset values the card shows its text box
            var code1 = BelteTixMain.codeCaptionList.Single(c => c.TableName == "Commissions" && c.CodeName == "Code1");
            code1.Forced = 1;
            BelteTixMain.rClient.UpdateCodeCaption(new List<CodeCaption> { code1 });
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
            using (var list = new CommissionList())
            {
                list.Show();
                var shown = New(list, card =>
                {
                    Enter(card, "textEdit1", "K10");
                    Enter(card, "textEdit2", "Satış komisyonu");
                    Enter(card, "code1TextEdit", "A1");
                });

                Assert.True(BelteTixMain.rClient.GetCommissionlist().Count == 1, string.Join(" | ", shown));
            }
        }
    }
}
