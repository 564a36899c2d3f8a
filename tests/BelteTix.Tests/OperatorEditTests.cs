/*
 * Each test drives the operator card through the UI and then checks the result through
 * BelteTixMain.rClient, not through the card. Every test first calls ContractsData.Start and
 * TestSession.Grant("Operators"), and the returned number is used as the operator's Authority.
 * Records are seeded through rClient and their RecId values are read back, because the card and
 * the later assertions refer to them by id. WithCard opens the card modally; the work lambda
 * enters values, clicks barButtonItem1 to save, and passes Pump a predicate that holds once the
 * card is hidden. Message boxes and the modal card are handled through Dialogs.Answer, which
 * returns the texts that were shown, so tests can assert on refusals.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The operator card (OperatorEdit) as the operator list opens it: an operator typed in is
    /// saved with what its lookups pick, changed with its airports when opened again (each change one line of its log), its e-mails added and deleted, given a logo that is stored and cleared again;
    /// one new from the list with the code the code settings force typed in its text box is stored;
    /// an operator without a name, one new from the list without a code the code settings force, and a logo over 500 KB are refused.</summary>
    public class OperatorEditTests
    {
        /// <summary>Opens the card (modal, as the list opens it) and lets the test fill it; returns the messages shown.</summary>
        static System.Collections.Generic.List<string> WithCard(islemTipi action, int recId, System.Action<OperatorEdit> work)
        {
            // The card is disposed when Answer returns, after the modal Show has ended.
            using (var card = new OperatorEdit())
                return Dialogs.Answer(DialogResult.Yes, () => card.Show(action, recId), form =>
                {
                    // The finally block closes the form even when work throws, so the modal Show
                    // returns and the test cannot hang. The IsDisposed check is needed because a
                    // successful save may already have closed and disposed the form.
                    try { work((OperatorEdit)form); }
                    finally { if (!form.IsDisposed) form.Close(); }
                });
        }

        [Fact]
        public void An_operator_typed_in_is_saved_with_what_its_lookups_pick()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            var country = StoreCodes().country;
            // Each UpdateX call returns the stored record, and its RecId is cast to int so it can
            // be entered into the lookups and compared with the int? fields read back later.
            int group = (int)BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Operatör", GroupCode = "ALM", GroupName = "Almanya" }).RecId;
            int transfer = (int)BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "PRV", Name = "Özel", SType = 1 }).RecId;
            int arrival = TransferData.Flight("XQ140").RecId;
            int departure = (int)BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ141", RoundTrip = 1 }).RecId;
            BelteTixMain.rClient.UpdateBank(new Bank { Code = "ZRT", Name = "Ziraat" });
            BelteTixMain.BankList = BelteTixMain.rClient.GetBanklist();
            BelteTixMain.rClient.UpdateOperator(new Operator { OperatorCode = "TUIN", Code = "TUIN", Name = "TUI Nordic" });

            WithCard(islemTipi.Yeni, 0, card =>
            {
                Enter(card, "textEdit1", "TUI");
                Enter(card, "textEdit2", "Tui Deutschland");
                Enter(card, "yetkiKoduLookUpEdit", authority);
                Enter(card, "countrySpinEdit", country.RecId);
                Enter(card, "lookUpEdit5", group);
                Enter(card, "lookUpEdit8", 2);
                Enter(card, "searchLookUpEdit2", transfer);
                Enter(card, "searchLookUpEdit3", arrival);
                Enter(card, "searchLookUpEdit4", departure);
                Enter(card, "lookUpEdit3", BelteTixMain.BankList.Single().RecId);
                Enter(card, "searchLookUpEdit1", BelteTixMain.bizimUser.RecId);
                Enter(card, "checkedComboBoxEdit1", "TUIN");
                Click(card, "barButtonItem1");
                Pump(() => !card.Visible);
            });

            var stored = BelteTixMain.rClient.GetOperatorlist().Single(o => o.OperatorCode == "TUI");
            Assert.Equal("Tui Deutschland", stored.OperatorName);
            Assert.Equal(authority, stored.Authority);
            // Both arrays hold the entered values and the stored fields in the same order:
            // country, group, confirm, transfer, arrival flight, departure flight, bank, web user.
            // Each stored field must therefore match the lookup that was filled for it.
            Assert.Equal(new int?[] { country.RecId, group, 2, transfer, arrival, departure, BelteTixMain.BankList.Single().RecId, BelteTixMain.bizimUser.RecId },
                new[] { stored.CountryId, stored.FormGroupId, stored.Confirme, stored.TransferType, stored.ArrivalFlight, stored.DepartureFlight, stored.BankId, stored.WebIntegrationUser });
            Assert.Equal("TUIN", stored.TuiOperators);

            // the operator list shows its code in the Kod column
            using (var list = new OperatorList())
            {
                list.Show();
                // The column is found by its caption, not by its field name, so the check covers
                // what the user sees under "Kod".
                var kod = list.gridView1.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == "Kod");
                // LocateByValue finds the row handle by OperatorName. The Kod cell of that row
                // must display the OperatorCode "TUI".
                Assert.Equal("TUI", list.gridView1.GetRowCellDisplayText(list.gridView1.LocateByValue("OperatorName", "Tui Deutschland"), kod));
            }
        }

        [Fact]
        public void An_operator_opened_again_is_changed_and_saved_with_the_airports_ticked()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            // regionList is replaced by two airport regions, AYT and GZP, each with AirPort = 1.
            BelteTixMain.regionList = new[] { "AYT", "GZP" }.Select(c => new Region { Code = c, RegionCode = c, RegionName = c, AirPort = 1 }).ToList();
            // Each region gets the RecId the server assigned, so regionList[0] and regionList[1]
            // can be compared later with stored AirPortId values.
            BelteTixMain.regionList.ForEach(r => r.RecId = BelteTixMain.rClient.UpdateRegion(r).RecId);
            var op = new Operator { OperatorCode = "TUI", OperatorName = "Tui", Authority = authority, OperatorServiceAddresses = new List<OperatorServiceAddress>(),
                OperatorAirPorts = new List<OperatorAirPort> { new OperatorAirPort { AirPortId = BelteTixMain.regionList[0].RecId, State = State.Added } } };
            op.RecId = BelteTixMain.rClient.UpdateOperator(op).RecId;

            string shownAirports = null;
            WithCard(islemTipi.Duzeltme, op.RecId, card =>
            {
                shownAirports = Field<PopupContainerEdit>(card, "popupContainerEdit1").Text;
                var airports = Field<DevExpress.XtraGrid.GridControl>(card, "gridControl3");
                GridUser.Tick(airports, GridUser.Row(airports, "Code", "AYT"), "Check", false);
                GridUser.Tick(airports, GridUser.Row(airports, "Code", "GZP"), "Check");
                Enter(card, "textEdit1", "TUX");
                Enter(card, "textEdit2", "Tui Deutschland");
                Click(card, "barButtonItem1");
                Pump(() => !card.Visible);
            });

            Assert.Equal("AYT", shownAirports);
            var stored = BelteTixMain.rClient.GetOperator(op.RecId);
            Assert.Equal("Tui Deutschland", stored.OperatorName);
            Assert.Equal(BelteTixMain.regionList[1].RecId, stored.OperatorAirPorts.Single().AirPortId);
            // the list's log: one line a changed field, under its stored name
            using (var list = new OperatorList())
            {
                list.Show();
                List<AgencyLog> lines = null;
                // The log dialog is answered with OK. Its grid DataSource is captured as the list
                // of log lines before the dialog is closed.
                Dialogs.Answer(DialogResult.OK, () => list.logItem.PerformClick(), d => { lines = (List<AgencyLog>)Control<DevExpress.XtraGrid.GridControl>(d, "gridControl1").DataSource; d.Close(); });
                // Lines whose field name is "Yeni Kayıt" are filtered out, so only field changes
                // remain. Sorting by FieldName puts OperatorCode before OperatorName ('C' < 'N'),
                // which matches the order of the expected tuples.
                Assert.Equal(new[] { ("OperatorCode", "TUI", "TUX"), ("OperatorName", "Tui", "Tui Deutschland") },
                    lines.Where(l => l.FieldName != "Yeni Kayıt").Select(l => (l.FieldName, l.OldValue, l.NewValue)).OrderBy(l => l.FieldName));
            }
        }

        [Fact]
        public void An_e_mail_added_on_the_card_and_one_deleted_are_stored()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            var op = new Operator { OperatorCode = "TUI", OperatorName = "Tui", Authority = authority, OperatorAirPorts = new List<OperatorAirPort>(),
                OperatorServiceAddresses = new List<OperatorServiceAddress>(), OperatorEmails = new List<OperatorEmail> { new OperatorEmail { Email = "old@tui.de", State = State.Added } } };
            op.RecId = BelteTixMain.rClient.UpdateOperator(op).RecId;

            var shown = new List<string>();
            WithCard(islemTipi.Duzeltme, op.RecId, card =>
            {
                var mails = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView9");
                mails.AddNewRow();
                mails.SetRowCellValue(mails.FocusedRowHandle, "Email", "new@tui.de");
                mails.UpdateCurrentRow();
                mails.FocusedRowHandle = GridUser.Row(mails.GridControl, "Email", "old@tui.de");
                // gridColumn7 is focused so that ShowEditor opens its ButtonEdit. Clicking the
                // editor's first button asks for confirmation, which is answered Yes.
                mails.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(card, "gridColumn7");
                mails.ShowEditor();
                var delete = (ButtonEdit)mails.ActiveEditor;
                shown = Dialogs.Answer(DialogResult.Yes, () => delete.PerformClick(delete.Properties.Buttons[0]));
                Click(card, "barButtonItem1");
                Pump(() => !card.Visible);
            });

            Assert.Equal(new[] { "Email Silinecek Onaylıyor Musunuz?" }, shown);
            var stored = BelteTixMain.rClient.GetOperator(op.RecId);
            Assert.Equal("new@tui.de", stored.OperatorEmails.Single().Email);
            // Besides the e-mail list, the operator's own Email field is expected to equal the one
            // remaining entry.
            Assert.Equal("new@tui.de", stored.Email);
        }

        [Fact]
        public void An_e_mail_added_after_one_is_deleted_is_stored()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            var op = new Operator { OperatorCode = "TUI", OperatorName = "Tui", Authority = authority, OperatorAirPorts = new List<OperatorAirPort>(),
                OperatorServiceAddresses = new List<OperatorServiceAddress>(), OperatorEmails = new List<OperatorEmail> { new OperatorEmail { Email = "old@tui.de", State = State.Added } } };
            op.RecId = BelteTixMain.rClient.UpdateOperator(op).RecId;

            // Same steps as the previous test in reverse order: the old e-mail is deleted first
            // and the new one is added after. The stored result must be the same.
            WithCard(islemTipi.Duzeltme, op.RecId, card =>
            {
                var mails = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView9");
                mails.FocusedRowHandle = GridUser.Row(mails.GridControl, "Email", "old@tui.de");
                mails.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(card, "gridColumn7");
                mails.ShowEditor();
                var delete = (ButtonEdit)mails.ActiveEditor;
                Dialogs.Answer(DialogResult.Yes, () => delete.PerformClick(delete.Properties.Buttons[0]));
                mails.AddNewRow();
                mails.SetRowCellValue(mails.FocusedRowHandle, "Email", "new@tui.de");
                mails.UpdateCurrentRow();
                Click(card, "barButtonItem1");
                Pump(() => !card.Visible);
            });

            var stored = BelteTixMain.rClient.GetOperator(op.RecId);
            Assert.Equal(("new@tui.de", "new@tui.de"), (stored.OperatorEmails.Single().Email, stored.Email));
        }

        [Fact]
        public void A_logo_chosen_on_the_card_is_stored_and_a_cleared_logo_is_removed()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            var file = Path.Combine(TestSession.Folder, "logo.png");
            using (var image = new System.Drawing.Bitmap(4, 4)) image.Save(file, System.Drawing.Imaging.ImageFormat.Png);

            WithCard(islemTipi.Yeni, 0, card =>
            {
                Enter(card, "textEdit1", "TUI");
                Enter(card, "textEdit2", "Tui Deutschland");
                Enter(card, "yetkiKoduLookUpEdit", authority);
                ChooseLogo(card, file);
                Click(card, "barButtonItem1");
                Pump(() => !card.Visible);
            });
            var op = BelteTixMain.rClient.GetOperatorlist().Single();
            Assert.Equal(File.ReadAllBytes(file), BelteTixMain.rClient.GetOperatorLogo(op.RecId).Logo);

            var shown = new List<string>();
            WithCard(islemTipi.Duzeltme, op.RecId, card =>
            {
                shown = Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(card, "simpleButton2").PerformClick());
                Click(card, "barButtonItem1");
                Pump(() => !card.Visible);
            });
            Assert.Equal(new[] { "Resim silinecektir?" }, shown);
            Assert.Null(BelteTixMain.rClient.GetOperatorLogo(op.RecId));
        }

        [Fact]
        public void A_logo_over_500_KB_is_refused()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            var file = Path.Combine(TestSession.Folder, "big.png");
            // The file holds 500 × 1024 + 1 = 512001 zero bytes, one byte over 512000, which is
            // enough to trigger the size refusal.
            File.WriteAllBytes(file, new byte[500 * 1024 + 1]);
            var shown = new List<string>();
            WithCard(islemTipi.Yeni, 0, card =>
            {
                Enter(card, "textEdit1", "TUI");
                Enter(card, "textEdit2", "Tui Deutschland");
                Enter(card, "yetkiKoduLookUpEdit", authority);
                shown = ChooseLogo(card, file);
                Click(card, "barButtonItem1");
                Pump(() => !card.Visible);
            });

            // The size message is the only one shown during the choice and the save.
            Assert.Equal(new[] { "Resim boyutu 500 Kb dan fazla olamaz" }, shown);
            // Single() on the operator list shows the operator was still saved; only its logo was
            // left out.
            Assert.Null(BelteTixMain.rClient.GetOperatorLogo(BelteTixMain.rClient.GetOperatorlist().Single().RecId));
        }

        /// <summary>Clicks the card's logo button and picks the file in the open dialog as the user does; returns the
        /// messages shown.</summary>
        static List<string> ChooseLogo(OperatorEdit card, string file)
            => Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(card, "simpleButton1").PerformClick(), dialog => Dialogs.PickFile(dialog, file));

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
                // No name is entered. The Click overload answers the save confirmation with Yes,
                // and the card then shows the name message instead of saving.
                shown = Click(card, "barButtonItem1", DialogResult.Yes);
            });

            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?", "Adı Giriniz" }, shown);
            Assert.Empty(BelteTixMain.rClient.GetOperatorlist());
        }

        [Fact]
        public void An_operator_new_from_the_list_without_a_code_the_code_settings_force_is_refused()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            // Code1 of the Operators table is made compulsory and stored. codeCaptionList is then
            // reloaded, so the card opened next reads the new setting.
            var code1 = BelteTixMain.codeCaptionList.Single(c => c.TableName == "Operators" && c.CodeName == "Code1");
            code1.Forced = 1;
            BelteTixMain.rClient.UpdateCodeCaption(new List<CodeCaption> { code1 });
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
            var shown = new List<string>();
            using (var list = new OperatorList())
            {
                list.Show();
                // The card is opened through the list's newItem, not through WithCard, and Answer
                // hands the card form to the lambda.
                Dialogs.Answer(DialogResult.Yes, () => list.newItem.PerformClick(), card =>
                {
                    Enter(card, "textEdit1", "TUI");
                    Enter(card, "textEdit2", "Tui Deutschland");
                    Enter(card, "yetkiKoduLookUpEdit", authority);
                    shown = Click(card, "barButtonItem1", DialogResult.Yes);
                    // Because the save is refused, the card stays open and has to be closed here
                    // for the modal call to return.
                    card.Close();
                });
            }
            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?", "Lütfen Code1 Seçiniz..." }, shown);
            Assert.Empty(BelteTixMain.rClient.GetOperatorlist());
        }

        [Fact]
        public void An_operator_new_from_the_list_with_the_code_the_code_settings_force_typed_in_its_text_box_is_stored()
        {
            ContractsData.Start();
            int authority = TestSession.Grant("Operators");
            // Kod 1 is made compulsory; with no preset values the card shows its text box
            var code1 = BelteTixMain.codeCaptionList.Single(c => c.TableName == "Operators" && c.CodeName == "Code1");
            code1.Forced = 1;
            BelteTixMain.rClient.UpdateCodeCaption(new List<CodeCaption> { code1 });
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
            var shown = new List<string>();
            using (var list = new OperatorList())
            {
                list.Show();
                Dialogs.Answer(DialogResult.Yes, () => list.newItem.PerformClick(), card =>
                {
                    Enter(card, "textEdit1", "TUI");
                    Enter(card, "textEdit2", "Tui Deutschland");
                    Enter(card, "yetkiKoduLookUpEdit", authority);
                    // code1TextEdit is the text box that receives the compulsory Code1 value.
                    Enter(card, "code1TextEdit", "A1");
                    shown = Click(card, "barButtonItem1", DialogResult.Yes);
                    Pump(() => !card.Visible);
                    // The card is closed only if the save has not already disposed it.
                    if (!card.IsDisposed) card.Close();
                });
            }
            // SingleOrDefault with ?. turns a missing operator into a failed check instead of an
            // exception. The shown messages are joined into the failure text so a refusal is
            // visible when the check fails.
            Assert.True(BelteTixMain.rClient.GetOperatorlist().SingleOrDefault()?.Code1 == "A1", string.Join(" | ", shown));
        }
    }
}
