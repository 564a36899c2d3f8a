/*
 * Drives the group card through the group card list's New and Edit items, and through Show with
 * the copy flag. It fills the code, remark and condition rows as a user clicks them, then reads
 * back what the client stored. MainLists must run first: it starts the session and adds the tables
 * and filter operators that the card's lookups offer. OnCard runs a list action that opens the
 * card modally, answers every message box Yes, and rethrows any failure raised inside the card
 * after closing it. Stored fetches a group by its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;
using static BelteTix.Tests.ReservationEditTests;

namespace BelteTix.Tests
{
    /// <summary>The group card as the group card list's New, Edit and copy open it: a group named by its
    /// code and remark with its members, the condition rows (table, field, operator, value) that pick
    /// them; the refused ones.</summary>
    public class GroupCardEditTests
    {
        /// <summary>The coded forms and filter operators as MainForm_Load leaves them.</summary>
        static void MainLists()
        {
            TestSession.Start();
            // Hotels and Tours become the tables that the card's table lookup can offer.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Hotels", "Otel", new[] { islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Tours", "Tur", new[] { islemTipi.Yeni }, true));
            // Each operator pairs a shown name with the text stored on the row, so picking "Like"
            // stores Operation "Like".
            foreach (var op in new[] { ("Eşittir", "="), ("Büyük Eşittir", ">="), ("Küçük Eşittir", "<="), ("Farklıdır", "<>"), ("İçeren", "Like"), ("Başlayan", "Like%") })
                BelteTixMain.operationList.Add(new OperationType(op.Item1, op.Item2));
        }

        static void Click(Form form, string button) => Field<SimpleButton>(form, button).PerformClick();

        /// <summary>Adds a condition row as a user does: Ekle, the table, field, operator, and/or and value, then Onayla.</summary>
        static void AddRow(Form card, string table, string field, string operation, string logical, string valueEditor, object value)
        {
            // Ekle starts a new row and Onayla commits it to the grid. The value editor depends on
            // the field: akilliTextEdit for text fields and akilliCalcEdit for numbers, which is
            // why the first test reads back FieldType "S" and "I".
            Click(card, "btnAdd");
            Enter(card, "tableLookUpEdit", table);
            Enter(card, "fieldLookUpEdit", field);
            Enter(card, "operatorLookUpEdit", operation);
            Enter(card, "logicalOperatorRadioGroup", logical);
            Enter(card, valueEditor, value);
            Click(card, "btnAccept");
        }

        /// <summary>Runs an action of the group card list and works on the card it opens (modal);
        /// answers the message boxes Yes and returns their texts.</summary>
        static List<string> OnCard(GroupCardList list, BarButtonItem item, Action<GroupCardEdit> work)
        {
            // An exception inside the modal callback is kept here; closing the card lets Answer
            // return, and the exception is thrown again afterwards.
            Exception failed = null;
            var shown = Dialogs.Answer(DialogResult.Yes, () => item.PerformClick(), d =>
            {
                try { work((GroupCardEdit)d); }
                catch (Exception e) { failed = e; d.Close(); }
            });
            if (failed != null) throw new Exception(failed.Message, failed);
            return shown;
        }

        /// <summary>
        /// barButtonItem1 is the card's save item, which asks "Kaydı Onaylıyor Musunuz?" before
        /// storing.
        /// </summary>
        static void Save(GroupCardEdit card) => Field<BarButtonItem>(card, "barButtonItem1").PerformClick();

        /// <summary>Stores the group SUN (hotels named like "Sun") through the list's new card.</summary>
        static void NewSun(GroupCardList list) => OnCard(list, list.newItem, card =>
        {
            Enter(card, "textEdit1", "SUN");
            Enter(card, "textEdit2", "Sun hotels");
            AddRow(card, "Hotels", "HotelName", "Like", "And", "akilliTextEdit", "Sun");
            Save(card);
        });

        static GroupCardList OpenList()
        {
            var list = new GroupCardList();
            list.Show();
            return list;
        }

        /// <summary>
        /// Returns null when no group has the code, and throws when more than one does.
        /// </summary>
        static GroupCard Stored(string code) => BelteTixMain.rClient.GetGroupCardlist().Where(c => c.Code == code)
            .Select(c => BelteTixMain.rClient.GetGroupCard(c.RecId)).SingleOrDefault();

        [Fact]
        public void A_new_group_is_saved_with_its_condition_rows_and_listed()
        {
            MainLists();
            using (var list = OpenList())
            {
                var shown = OnCard(list, list.newItem, card =>
                {
                    Enter(card, "textEdit1", "SUN");
                    Enter(card, "textEdit2", "Sun hotels");
                    AddRow(card, "Hotels", "HotelName", "Like", "And", "akilliTextEdit", "Sun");
                    // The number goes to IntValue and StringValue stays null, while the text row
                    // above is stored the other way round.
                    AddRow(card, "Hotels", "RegionId", ">=", "Or", "akilliCalcEdit", 4);
                    Save(card);
                });

                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
                var stored = Stored("SUN");
                Assert.Equal("Sun hotels", stored.Remark);
                Assert.Equal("Bilet", stored.SchemaName);
                // Ordering by RecId puts the rows in the order they were added.
                Assert.Equal(new[] { ("Hotels", "HotelName", "Like", "And", "S", "Sun", (int?)null), ("Hotels", "RegionId", ">=", "Or", "I", null, 4) },
                    stored.GroupRows.OrderBy(r => r.RecId).Select(r => (r.TableName, r.FieldName, r.Operation, r.LogicalOperator, r.FieldType, r.StringValue, r.IntValue)));
                // the list shows the saved card (the card refreshes it after the save)
                Assert.Equal(new[] { "SUN" }, Enumerable.Range(0, list.gridView1.RowCount).Select(i => ((GroupCard)list.gridView1.GetRow(i)).Code));
            }
        }

        [Fact]
        public void A_group_is_changed_a_row_removed_and_another_added_and_a_copy_is_a_new_group()
        {
            MainLists();
            using (var list = OpenList())
            {
                // SUN is stored with its single "Like Sun" row before the edit below.
                NewSun(list);

                list.gridView1.FocusedRowHandle = 0;
                OnCard(list, list.editItem, card =>
                {
                    Enter(card, "textEdit2", "Sun and sea hotels");
                    Field<GridView>(card, "gridView1").FocusedRowHandle = 0;
                    // Row 0 is the only row, so the "Like Sun" condition is the one removed.
                    Click(card, "btnDelete");
                    AddRow(card, "Hotels", "HotelName", "Like%", "Or", "akilliTextEdit", "Sea");
                    Save(card);
                });

                var stored = Stored("SUN");
                Assert.Equal("Sun and sea hotels", stored.Remark);
                // Single shows that the deleted row is gone and only the new "Like% Sea" row is
                // stored.
                var row = Assert.Single(stored.GroupRows);
                Assert.Equal(("Like%", "Sea"), (row.Operation, row.StringValue));

                // the copy (Show with Copy) is stored as a new card with its own rows; the source stays
                var copyOf = stored.RecId;
                // Show with the copy flag and SUN's id opens a card filled from SUN; only the code
                // is changed before saving.
                Dialogs.Answer(DialogResult.Yes, () => new GroupCardEdit().Show(islemTipi.Yeni, copyOf, true), d =>
                {
                    Enter(d, "textEdit1", "SUN2");
                    Save((GroupCardEdit)d);
                });
                var copy = Stored("SUN2");
                Assert.NotEqual(copyOf, copy.RecId);
                Assert.Equal(("Sun and sea hotels", "Sea"), (copy.Remark, Assert.Single(copy.GroupRows).StringValue));
                // The copied row gets its own RecId, so the copy does not share rows with SUN.
                Assert.NotEqual(row.RecId, copy.GroupRows[0].RecId);
                Assert.Single(Stored("SUN").GroupRows);
            }
        }

        [Fact]
        public void A_group_without_a_code_or_rows_and_a_row_without_a_field_or_value_are_refused()
        {
            MainLists();
            using (var list = OpenList())
            {
                var shown = OnCard(list, list.newItem, card =>
                {
                    Enter(card, "textEdit2", "Sun hotels");
                    AddRow(card, "Hotels", "HotelName", "Like", "And", "akilliTextEdit", "Sun");
                    // After the confirmation the save stops at the empty code with "Kod Giriniz".
                    Save(card);                                           // no code
                    Enter(card, "textEdit1", "SUN");
                    Field<GridView>(card, "gridView1").FocusedRowHandle = 0;
                    Click(card, "btnDelete");
                    // With the only row deleted, the save stops at "Lütfen Filitre Tanımı Giriniz"
                    // after the confirmation.
                    Save(card);                                           // no rows
                    // An empty field name is refused with "Saha Seçiniz...", and İptal then drops
                    // the unfinished row.
                    AddRow(card, "Hotels", "", "Like", "And", "akilliTextEdit", "Sun");   // no field
                    Click(card, "btnCancel");
                    // The value 0 counts as no value and is refused with "Değer Giriniz...".
                    AddRow(card, "Hotels", "RegionId", "=", "And", "akilliCalcEdit", 0);  // no value
                    Click(card, "btnCancel");
                    // Closing a changed card asks to confirm, and Yes closes it without storing
                    // anything.
                    card.Close();
                });

                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?", "Kod Giriniz", "Kaydı Onaylıyor Musunuz?", "Lütfen Filitre Tanımı Giriniz", "Saha Seçiniz...", "Değer Giriniz...", "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?" }, shown);
                // None of the refused saves stored a group.
                Assert.Empty(BelteTixMain.rClient.GetGroupCardlist());
            }
        }

        [Fact]
        public void A_condition_row_changed_on_the_card_is_stored_with_its_new_operator_and_value()
        {
            MainLists();
            using (var list = OpenList())
            {
                NewSun(list);

                list.gridView1.FocusedRowHandle = 0;
                OnCard(list, list.editItem, card =>
                {
                    // the row opened with Değiştir, its operator and value changed, then Onayla
                    Field<GridView>(card, "gridView1").FocusedRowHandle = 0;
                    // Değiştir opens the focused row's editors with its current values; only the
                    // operator and value are changed, so the table and field stay as they were.
                    Click(card, "btnEdit");
                    Enter(card, "operatorLookUpEdit", "Like%");
                    Enter(card, "akilliTextEdit", "Sea");
                    Click(card, "btnAccept");
                    Save(card);
                });

                var row = Assert.Single(Stored("SUN").GroupRows);
                Assert.Equal(("HotelName", "Like%", "Sea"), (row.FieldName, row.Operation, row.StringValue));
            }
        }
    }
}
