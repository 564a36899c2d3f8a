/*
 * Edits a group card: a code, a remark, a schema name and a list of filter rows, each naming a
 * table, a field, a comparison operator, a value and an And/Or link. Show loads or creates the
 * card, binds it, builds the pick-list schema in shemaOlustur and opens the form modally. The
 * lower panel edits one row at a time: btnAdd or btnEdit unlocks the editors and btnAccept writes
 * them back into oGroupCard.GroupRows. Each row carries a State (Added, Modified, Deleted,
 * Unchanged) that the save call sends with the card, and every rebind of the grid uses a fresh
 * list of the non-deleted rows. The table and field lookups choose which of four stacked value
 * editors is shown and set lookUpmi and dataType, which the accept, edit and drawing code all
 * read.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using BelteTix;
using BelteTix.Framework;
using BelteTix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class GroupCardEdit : XtraForm
    {
        /// <summary>
        /// Limits the table lookup to six coded forms and points the operator and schema lookups at
        /// the shared lists in BelteTixMain. schemaLookUpEdit_EditValueChanged reapplies the same
        /// six-form filter when the schema is "Bilet".
        /// </summary>
        public GroupCardEdit()
        {
            InitializeComponent();
            // ToList makes a separate list, so later changes to BelteTixMain.kodluFormList do not
            // reach this lookup until the list is rebuilt.
            kodluFormlarBindingSource.DataSource = BelteTixMain.kodluFormList.Where(p => p.FormAdi == "Tickets" || p.FormAdi == "Hotels" || p.FormAdi == "Operators" || p.FormAdi == "Guides" || p.FormAdi == "Tours" || p.FormAdi == "SubRegions").ToList();
            operationTypeBindingSource.DataSource = BelteTixMain.operationList;
            schemaLookUpEdit.Properties.DataSource = BelteTixMain.SchemaList;
        }
        /// <summary>
        /// Completion callback for UpdateGroupCardAsync, passed in by the save handler. It hides
        /// the wait form whether the save failed or not. It then either reports the error or
        /// refreshes the list form and closes.
        /// </summary>
        void oClient_UpdateGroupCardCompleted(BelteTix.Framework.returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // Any non-zero ErrorType counts as failure. The form stays open with its edits, so the
            // user can correct them and save again.
            if (e.ErrorType != 0)
            {

                // The server message is passed through BelteTixMain.kelimeKontrol with the form's
                // Name before it is shown, as every message on this form is.
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message, false));
            }
            else
            {
                // Only the first open GroupCardList is refreshed. If none is open, nothing is
                // refreshed and the form still closes.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType() == typeof(GroupCardList))
                    {
                        ((GroupCardList)form).datayenile();
                        break;
                    }
                }

                // Resetting the card to Unchanged lets the Close below pass UserEdit_FormClosing
                // without the unsaved-changes prompt, which only appears for a Modified card.
                oGroupCard.State = BelteTix.Data.State.Unchanged;
                oGroupRow.State = BelteTix.Data.State.Unchanged;
                Close();
            }
        }


        /// <summary>
        /// islem is the card-level mode passed to Show (Yeni, Izleme or another). SatirIslem is the
        /// row-level mode: btnAdd sets it to Yeni, btnEdit sets it to Duzeltme, and btnAccept reads
        /// it.
        /// </summary>
        islemTipi islem;
        /// <summary>
        /// The card being edited. It is bound through groupCardBindingSource and passed whole to
        /// the save call.
        /// </summary>
        BelteTix.Data.GroupCard oGroupCard;
        islemTipi SatirIslem;
        /// <summary>
        /// The row the lower panel writes into on accept. After btnAdd it is a new object; after
        /// btnEdit or a grid focus change it is the grid's own row object.
        /// </summary>
        BelteTix.Data.GroupRow oGroupRow;

        /// <summary>
        /// dataType holds the chosen field's TableInfo.DataType; the values handled are "Int32",
        /// "String", "Decimal", "Double" and "DateTime". lookUpmi is true when the field has a
        /// pick-list entry in shemamiz. lookUpEdit2_EditValueChanged sets both.
        /// </summary>
        string dataType;
        bool lookUpmi;
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// True when the form was opened to copy an existing card. It keeps
        /// oGroupCard_PropertyChanged from turning the copy's Added state into Modified.
        /// </summary>
        bool copy = false;
        /// <summary>
        /// Field metadata for the table chosen in tableLookUpEdit. It is reloaded from the server
        /// on each table change and searched by field name when a field is picked.
        /// </summary>
        List<BelteTix.Data.TableInfo> InfoList = new List<BelteTix.Data.TableInfo>();
        /// <summary>
        /// Pick-list definitions keyed by table and field name, filled by shemaOlustur. Every
        /// lookup takes the first entry that matches a table and field pair.
        /// </summary>
        List<FilterShema> shemamiz = new List<FilterShema>();
        /// <summary>
        /// Prepares oGroupCard for the requested mode and shows the form modally. A new card starts
        /// with schema "Bilet" and no rows; view and edit modes load the card by recId from the
        /// server; copy mode loads the source card and builds an unsaved duplicate. The call
        /// returns only after the dialog closes.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, bool Copy)
        {
            copy = Copy;
            this.islem = iIslem;
            // A new card that is not a copy starts empty. Its State is left to the save handler,
            // which sets Added just before sending.
            if (islem == islemTipi.Yeni && !Copy)
            {
                oGroupCard = new BelteTix.Data.GroupCard();
                oGroupCard.SchemaName = "Bilet";
                // GroupRows starts as an empty list, so btnAccept can append to it and the save
                // check can count it.
                oGroupCard.GroupRows = new List<BelteTix.Data.GroupRow>();



            }
            else
            {
                // In copy mode oGroupCard is not loaded here; the copy block below builds it.
                if (!Copy)
                    oGroupCard = BelteTixMain.rClient.GetGroupCard(recId);
            }
            // For new and loaded cards, any bound edit from here on marks the card Modified
            // through oGroupCard_PropertyChanged.
            if (oGroupCard != null) oGroupCard.PropertyChanged += oGroupCard_PropertyChanged;

            // The copy is a new card with RecId 0 and State Added. Each source row is duplicated
            // with RecId and GroupCardId set to 0 and State Added, so every copied row carries the
            // same state as a row typed in by hand.
            if (Copy)
            {
                BelteTix.Data.GroupCard grp = new BelteTix.Data.GroupCard();
                // The GroupCard created on the line above is replaced at once by the server
                // result. Only grp's values are read; grp itself is never edited.
                grp = BelteTixMain.rClient.GetGroupCard(recId);
                oGroupCard = new BelteTix.Data.GroupCard();
                oGroupCard.GroupRows = new List<BelteTix.Data.GroupRow>();
                oGroupCard.RecId = 0;
                oGroupCard.State = BelteTix.Data.State.Added;

                oGroupCard.Code = grp.Code;
                oGroupCard.Remark = grp.Remark;
                oGroupCard.SchemaName = grp.SchemaName;

                // Copying field by field leaves the source rows untouched. Each new row points
                // back to the copy through its GroupCard property.
                foreach (BelteTix.Data.GroupRow row in grp.GroupRows)
                {
                    BelteTix.Data.GroupRow newRow = new BelteTix.Data.GroupRow();
                    newRow.State = BelteTix.Data.State.Added;
                    newRow.RecId = 0;
                    newRow.GroupCardId = 0;
                    newRow.TableName = row.TableName;
                    newRow.FieldName = row.FieldName;
                    newRow.FieldType = row.FieldType;
                    newRow.Operation = row.Operation;
                    newRow.StringValue = row.StringValue;
                    newRow.DecimalValue = row.DecimalValue;
                    newRow.IntValue = row.IntValue;
                    newRow.DateTimeValue = row.DateTimeValue;
                    newRow.LogicalOperator = row.LogicalOperator;
                    newRow.LongName = row.LongName;
                    newRow.GroupCard = oGroupCard;
                    oGroupCard.GroupRows.Add(newRow);
                }
                oGroupCard.PropertyChanged += oGroupCard_PropertyChanged;
            }

            // Binding the card feeds the code, remark and schema editors. The grid gets a separate
            // snapshot list of rows whose State is not Deleted. This list must be rebuilt after
            // every row change, because adding to GroupRows does not update it.
            groupCardBindingSource.DataSource = oGroupCard;
            groupRowsBindingSource.DataSource = oGroupCard.GroupRows.Where(p => p.State != BelteTix.Data.State.Deleted).ToList();





            // View mode makes the form read-only through readOnlyYap and disables the save button.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
            }
            // shemaOlustur must run before the dialog shows, because grid drawing and field
            // selection both look up entries in shemamiz.
            shemaOlustur();
            this.ShowDialog();

        }

        /// <summary>
        /// Copy mode ignores property changes, so the card stays Added. In every other mode,
        /// including a new card, any change marks it Modified, and that state makes
        /// UserEdit_FormClosing ask before closing.
        /// </summary>
        void oGroupCard_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (copy == false)
                oGroupCard.State = BelteTix.Data.State.Modified;
        }
        /// <summary>
        /// Save handler for the Kaydet button, which the designer binds to F3. The checks run in
        /// order and the first failure shows a message and returns: schema set, then code and
        /// remark through EmptyControl, then at least one non-deleted row.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //------  Güncelleme ve Yeni Kayıt Oluşturma -------


            this.groupCardBindingSource.EndEdit(); //Son Edit Konumunu Kabul Ettir

            // Nothing is validated or sent unless the user confirms.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (string.IsNullOrEmpty(Convert.ToString(schemaLookUpEdit.EditValue)))
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Şema seçiniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    schemaLookUpEdit.Focus();
                    return;
                }

                // Any non-empty text returned by EmptyControl is shown as the message and stops
                // the save.
                string xx = BelteTixMain.EmptyControl(textEdit1.Text, textEdit2.Text, "x");
                if (xx.Length > 0)
                {
                    DialogResult dr = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, xx, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Rows marked Deleted do not count, so a card whose rows were all deleted cannot
                // be saved.
                if (oGroupCard.GroupRows.Where(p => p.State != BelteTix.Data.State.Deleted).ToList().Count == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Filitre Tanımı Giriniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Once unsubscribed, later property changes no longer switch the card to Modified,
                // so the Added state set next for a new card is the state that is sent. A card
                // loaded for editing goes out with whatever state it has at this point.
                oGroupCard.PropertyChanged -= oGroupCard_PropertyChanged;
                if (islem == islemTipi.Yeni)
                    oGroupCard.State = BelteTix.Data.State.Added;

                // The call returns at once. oClient_UpdateGroupCardCompleted handles the result
                // and closes the form on success.
                BelteTixMain.rClient.UpdateGroupCardAsync(oGroupCard, oClient_UpdateGroupCardCompleted);

                // The wait form is shown after the call starts and is hidden in the completion
                // callback.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
            }
        }
        /// <summary>
        /// The Vazgeç button only closes; the unsaved-changes prompt is left to
        /// UserEdit_FormClosing.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Runs on every close path, including Escape, the Vazgeç button and a successful save.
        /// </summary>
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            //------  Formü Kapatırken İşlemler -------
            this.groupCardBindingSource.EndEdit(); //Son Edit Konumunu Kabul Ettir

            // oGroupRow is still null when no row was added, edited or focused, so a blank
            // Unchanged row is put in its place.
            if (oGroupRow == null)
            {
                oGroupRow = new BelteTix.Data.GroupRow();
                oGroupRow.State = BelteTix.Data.State.Unchanged;
            }


            // Only a Modified card asks before closing; Added, Unchanged and copied cards close
            // without asking. Answering No cancels the close and keeps the form open with its
            // edits.
            if (oGroupCard.State == BelteTix.Data.State.Modified)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }

            }

        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape reaches this handler from any focused
        /// control. It then goes through the same closing checks as any other close.
        /// </summary>
        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// When a table is chosen, its field metadata is fetched from the server with getModelInfo
        /// and the field lookup is enabled. An empty value, as set by btnAdd, leaves InfoList and
        /// the field list as they were.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (tableLookUpEdit.EditValue.ToString().Trim() != "")
            {
                InfoList = BelteTixMain.rClient.getModelInfo(tableLookUpEdit.EditValue.ToString());
                tableInfoBindingSource.DataSource = InfoList;

                fieldLookUpEdit.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a new row. The grid is locked, the panel editors are unlocked, and only Accept
        /// and Cancel stay enabled. The new oGroupRow is not added to the card until btnAccept
        /// runs.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            gridControl1.Enabled = false;
            doActiveControl(false);

            btnAdd.Enabled = false;
            btnDelete.Enabled = false;
            btnAccept.Enabled = true;
            btnCancel.Enabled = true;
            btnEdit.Enabled = false;

            tableLookUpEdit.Focus();
            // These start values match the checks in btnAccept: 0 for numeric fields and 1 January
            // 1900 for dates count as no entry.
            akilliCalcEdit.EditValue = 0;
            akilliDateEdit.DateTime = new DateTime(1900, 1, 1);
            akilliTextEdit.EditValue = "";

            SatirIslem = islemTipi.Yeni;
            oGroupRow = new BelteTix.Data.GroupRow();
            oGroupRow.GroupCardId = oGroupCard.RecId;

            // Clearing the lookups raises their EditValueChanged handlers, which skip empty
            // values. So InfoList, dataType and lookUpmi keep the previous field's settings until
            // a new field is picked, and the And/Or choice keeps its previous value.
            tableLookUpEdit.EditValue = "";
            fieldLookUpEdit.EditValue = "";
            operatorLookUpEdit.EditValue = "";
        }

        /// <summary>
        /// Writes the panel into oGroupRow. Table, field, operator and And/Or must all be
        /// non-empty, and the value check depends on lookUpmi and dataType as set when the field
        /// was chosen. On success the row is added or marked, the grid list is rebuilt and the
        /// panel is locked again.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (tableLookUpEdit.EditValue.ToString().Trim() == "")
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tablo Seçiniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                tableLookUpEdit.Focus();
                return;
            }
            if (fieldLookUpEdit.EditValue.ToString().Trim() == "")
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Saha Seçiniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                fieldLookUpEdit.Focus();
                return;
            }
            if (operatorLookUpEdit.EditValue.ToString().Trim() == "")
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Seçiniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                operatorLookUpEdit.Focus();
                return;
            }
            if (logicalOperatorRadioGroup.EditValue.ToString().Trim() == "")
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Mantık Speratörü seçiniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                logicalOperatorRadioGroup.Focus();
                return;
            }

            // A pick-list field needs a selected item in akilliLookUpEdit; ItemIndex is negative
            // when its value matches no list item. The message names the field by its FieldName
            // value.
            if (lookUpmi)
            {
                if (akilliLookUpEdit.ItemIndex < 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, fieldLookUpEdit.EditValue.ToString().Trim() + " seçiniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    akilliLookUpEdit.Focus();
                    return;
                }
            }
            else
            {
                // The typed editors reject the start values set by btnAdd. So an integer or
                // decimal filter value of 0, or the date 1 January 1900, cannot be entered through
                // them.
                if (dataType == "Int32")
                {
                    if (Convert.ToInt32(akilliCalcEdit.EditValue) == 0)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değer Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        akilliCalcEdit.Focus();
                        return;
                    }
                }
                if (dataType == "String")
                {
                    if (string.IsNullOrEmpty(akilliTextEdit.Text))
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değer Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // For string fields the value comes from akilliTextEdit, so focus is sent
                        // there.
                        akilliTextEdit.Focus();
                        return;
                    }
                }
                if (dataType == "Decimal" || dataType == "Double")
                {
                    if (Convert.ToDecimal(akilliCalcEdit.EditValue) == 0)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değer Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        akilliCalcEdit.Focus();
                        return;
                    }
                }
                if (dataType == "DateTime")
                {
                    if (akilliDateEdit.DateTime == new DateTime(1900, 1, 1))
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değer Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        akilliDateEdit.Focus();
                        return;
                    }
                }
            }

            if (lookUpmi)
            {
                if (dataType == "Int32")
                {
                    oGroupRow.IntValue = Convert.ToInt32(akilliLookUpEdit.EditValue);
                    oGroupRow.FieldType = "I";
                }
                if (dataType == "String")
                {
                    oGroupRow.StringValue = akilliLookUpEdit.EditValue.ToString();
                    oGroupRow.FieldType = "S";
                }
                // Double fields are also stored in DecimalValue, so both types read back under
                // FieldType "N".
                if (dataType == "Decimal" || dataType == "Double")
                {
                    oGroupRow.DecimalValue = Convert.ToDecimal(akilliLookUpEdit.EditValue);
                    oGroupRow.FieldType = "N";
                }
                if (dataType == "DateTime")
                {
                    oGroupRow.DateTimeValue = Convert.ToDateTime(akilliLookUpEdit.EditValue);
                    oGroupRow.FieldType = "D";
                }

            }
            else
            {
                if (dataType == "Int32")
                {
                    oGroupRow.IntValue = Convert.ToInt32(akilliCalcEdit.EditValue);
                    oGroupRow.FieldType = "I";
                }
                if (dataType == "String")
                {
                    oGroupRow.StringValue = akilliTextEdit.EditValue.ToString();
                    oGroupRow.FieldType = "S";
                }
                if (dataType == "Decimal" || dataType == "Double")
                {
                    oGroupRow.DecimalValue = Convert.ToDecimal(akilliCalcEdit.EditValue);
                    oGroupRow.FieldType = "N";
                }
                if (dataType == "DateTime")
                {


                    // akilliDateEdit.DateTime is already a DateTime, so the conversion returns it
                    // unchanged.
                    oGroupRow.DateTimeValue = Convert.ToDateTime(akilliDateEdit.DateTime);
                    oGroupRow.FieldType = "D";
                }

            }
            // TableName is taken from the selected field's TableName column in fieldLookUpEdit
            // rather than from tableLookUpEdit. LongName is the text shown in the field lookup,
            // and it is what the grid's Saha column displays.
            oGroupRow.FieldName = fieldLookUpEdit.EditValue.ToString();
            oGroupRow.GroupCardId = oGroupCard.RecId;
            oGroupRow.LogicalOperator = logicalOperatorRadioGroup.EditValue.ToString();
            oGroupRow.Operation = operatorLookUpEdit.EditValue.ToString();
            oGroupRow.TableName = fieldLookUpEdit.GetColumnValue("TableName").ToString();
            oGroupRow.LongName = fieldLookUpEdit.Text;

            // A new row is appended with State Added. An edited row is the grid's own object, so
            // the writes above have already changed it inside the card. It becomes Modified unless
            // it is still Added and has never been saved.
            if (SatirIslem == islemTipi.Yeni)
            {
                oGroupRow.State = BelteTix.Data.State.Added;
                oGroupCard.GroupRows.Add(oGroupRow);
            }
            else
            {
                if (oGroupRow.State != BelteTix.Data.State.Added)
                {
                    oGroupRow.State = BelteTix.Data.State.Modified;
                }
            }

            // Rebuilt so the grid shows the added or changed row.
            groupRowsBindingSource.DataSource = oGroupCard.GroupRows.Where(p => p.State != BelteTix.Data.State.Deleted).ToList();
            doActiveControl(true);
            btnAdd.Enabled = true;
            btnDelete.Enabled = true;
            btnAccept.Enabled = false;
            btnCancel.Enabled = false;
            btnEdit.Enabled = true;
            gridControl1.Enabled = true;

        }

        /// <summary>
        /// Leaves edit mode without writing anything, because values are only copied into oGroupRow
        /// in btnAccept. An edited row keeps its old values, and a new oGroupRow that was never
        /// added is dropped. The panel keeps showing what was typed until another row is focused.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            doActiveControl(true);
            btnAdd.Enabled = true;
            btnDelete.Enabled = true;
            btnAccept.Enabled = false;
            btnCancel.Enabled = false;
            btnEdit.Enabled = true;
            gridControl1.Enabled = true;
        }



        /// <summary>
        /// Loads the focused grid row into the panel for editing; nothing happens when no row is
        /// focused.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            BelteTix.Data.GroupRow lrow = gridView1.GetFocusedRow() as BelteTix.Data.GroupRow;
            if (lrow != null)
            {
                gridControl1.Enabled = false;
                // oGroupRow now refers to the grid's row object, so btnAccept changes that object
                // in place.
                oGroupRow = lrow;
                doActiveControl(false);

                btnAdd.Enabled = false;
                btnDelete.Enabled = false;
                btnAccept.Enabled = true;
                btnCancel.Enabled = true;
                btnEdit.Enabled = false;

                tableLookUpEdit.Focus();

                // Order matters here. Setting the table loads InfoList. Setting the field then
                // raises lookUpEdit2_EditValueChanged, which picks the value editor and sets
                // lookUpmi and dataType before the branches below decide which editor receives the
                // stored value.
                tableLookUpEdit.EditValue = lrow.TableName;
                fieldLookUpEdit.EditValue = lrow.FieldName;
                operatorLookUpEdit.EditValue = lrow.Operation;
                logicalOperatorRadioGroup.EditValue = lrow.LogicalOperator;
                // FieldType picks the slot to read. The D and N branches call .Value, so those
                // slots must hold a value for rows of that type.
                if (lrow.FieldType == "I")
                {
                    if (lookUpmi)
                    {
                        akilliLookUpEdit.EditValue = lrow.IntValue;
                    }
                    else
                    {
                        akilliCalcEdit.EditValue = lrow.IntValue;
                    }
                }
                if (lrow.FieldType == "D")
                {
                    if (lookUpmi)
                    {
                        akilliLookUpEdit.EditValue = lrow.DateTimeValue.Value;
                    }
                    else
                    {
                        akilliDateEdit.DateTime = lrow.DateTimeValue.Value;
                    }
                }
                if (lrow.FieldType == "N")
                {
                    if (lookUpmi)
                    {
                        akilliLookUpEdit.EditValue = lrow.DecimalValue.Value;
                    }
                    else
                    {
                        akilliCalcEdit.EditValue = lrow.DecimalValue.Value;
                    }
                }
                if (lrow.FieldType == "S")
                {
                    if (lookUpmi)
                    {
                        akilliLookUpEdit.EditValue = lrow.StringValue;
                    }
                    else
                    {
                        akilliTextEdit.EditValue = lrow.StringValue;
                    }
                }
                // Marks the row operation as an edit, so btnAccept does not add the row a second
                // time.
                SatirIslem = islemTipi.Duzeltme;
            }
        }
        /// <summary>
        /// Builds shemamiz, the list of fields whose filter values come from a pick list rather
        /// than free input. Each FilterShema holds the table and field it applies to, the list to
        /// show, its display and value members, the lookup columns as field-name and caption pairs,
        /// and a DataListName. gridView1_CustomDrawCell uses DataListName to find the same list
        /// when drawing stored values. The method appends to the form's list and is called once per
        /// Show.
        /// </summary>
        private void shemaOlustur()
        {
            FilterShema filter = new FilterShema();
            // Hotels.Region and Hotels.TransferRegion both pick from regionList by RecId and
            // display RegionCode.
            filter.DataList = BelteTixMain.regionList;
            filter.DisplayMember = "RegionCode";
            filter.FieldName = "Region";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Hotels";
            filter.ValueMember = "RecId";
            filter.DataListName = "regionList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "RegionCode", "Transfer Bölge Kodu" });
            filter.ColumnList.Add(new string[] { "RegionName", "Transfer Bölge Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.regionList;
            filter.DisplayMember = "RegionCode";
            filter.FieldName = "TransferRegion";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Hotels";
            filter.ValueMember = "RecId";
            filter.DataListName = "regionList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "RegionCode", "Transfer Bölge Kodu" });
            filter.ColumnList.Add(new string[] { "RegionName", "Transfer Bölge Adı" });
            shemamiz.Add(filter);
            //kodlu formların alanları
            foreach (kodluFormlar okf in BelteTixMain.kodluFormList)
            {
                // For each coded form, Code1, Code2 and Code3 get a pick-list entry only when a
                // CodeCaption exists with that code name, that table and at least one CodeDefaults
                // item.
                BelteTix.Data.CodeCaption Code1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == okf.FormAdi && cl.CodeDefaults.Count > 0).FirstOrDefault();
                BelteTix.Data.CodeCaption Code2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == okf.FormAdi && cl.CodeDefaults.Count > 0).FirstOrDefault();
                BelteTix.Data.CodeCaption Code3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == okf.FormAdi && cl.CodeDefaults.Count > 0).FirstOrDefault();
                // A form that has none of the three code captions adds nothing.
                if (Code1 == null && Code2 == null && Code3 == null)
                {
                }
                else
                {
                    if (Code1 != null)
                    {
                        filter = new FilterShema();
                        // Code values are stored as strings under the default's Code and shown
                        // with its Remark.
                        filter.DataList = Code1.CodeDefaults;
                        filter.DisplayMember = "Remark";
                        filter.FieldName = "Code1";
                        filter.FieldType = TypeCode.String;
                        filter.TableName = okf.FormAdi;
                        filter.ValueMember = "Code";
                        // Here codeCaptionList works as a marker. The drawing code finds the list
                        // again by FieldName and FormName rather than by name alone, since each
                        // form has its own defaults.
                        filter.DataListName = "codeCaptionList";
                        filter.FormName = okf.FormAdi;
                        filter.ColumnList = new List<string[]>();
                        filter.ColumnList.Add(new string[] { "Code", "Kod" });
                        filter.ColumnList.Add(new string[] { "Remark", "Açıklama" });
                        shemamiz.Add(filter);
                    }
                    if (Code2 != null)
                    {
                        filter = new FilterShema();
                        filter.DataList = Code2.CodeDefaults;
                        filter.DisplayMember = "Remark";
                        filter.FieldName = "Code2";
                        filter.FieldType = TypeCode.String;
                        filter.TableName = okf.FormAdi;
                        filter.ValueMember = "Code";
                        filter.DataListName = "codeCaptionList";
                        filter.FormName = okf.FormAdi;
                        filter.ColumnList = new List<string[]>();
                        filter.ColumnList.Add(new string[] { "Code", "Kod" });
                        filter.ColumnList.Add(new string[] { "Remark", "Açıklama" });
                        shemamiz.Add(filter);
                    }
                    if (Code3 != null)
                    {
                        filter = new FilterShema();
                        filter.DataList = Code3.CodeDefaults;
                        filter.DisplayMember = "Remark";
                        filter.FieldName = "Code3";
                        filter.FieldType = TypeCode.String;
                        filter.TableName = okf.FormAdi;
                        filter.ValueMember = "Code";
                        filter.DataListName = "codeCaptionList";
                        filter.FormName = okf.FormAdi;
                        filter.ColumnList = new List<string[]>();
                        filter.ColumnList.Add(new string[] { "Code", "Kod" });
                        filter.ColumnList.Add(new string[] { "Remark", "Açıklama" });
                        shemamiz.Add(filter);
                    }
                }
            }
            // The remaining entries are fixed. Each maps a table and field to one of the shared
            // lists in BelteTixMain; most are keyed by RecId as Int32, while Sex and Study are
            // keyed by text.
            filter = new FilterShema();
            filter.DataList = BelteTixMain.tourTypeList;
            filter.DisplayMember = "TourTypeCde";
            filter.FieldName = "TourType";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Tours";
            filter.ValueMember = "RecId";
            filter.DataListName = "tourTypeList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "TourTypeCde", "Tur Kodu" });
            filter.ColumnList.Add(new string[] { "TourTypeName", "Tur Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.guideTypeList;
            filter.DisplayMember = "GuidTypeCode";
            filter.FieldName = "GuideType";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Guides";
            filter.ValueMember = "RecId";
            filter.DataListName = "guideTypeList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "GuidTypeCode", "Rehber Tip Kodu" });
            filter.ColumnList.Add(new string[] { "GuideTypeRemark", "Rehber Tip Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.sexList;
            filter.DisplayMember = "Name";
            filter.FieldName = "Sex";
            filter.FieldType = TypeCode.String;
            filter.TableName = "Guides";
            filter.ValueMember = "Value";
            filter.DataListName = "sexList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "Value", "Kodu" });
            filter.ColumnList.Add(new string[] { "Name", "Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.egitimList;
            filter.DisplayMember = "Name";
            filter.FieldName = "Study";
            filter.FieldType = TypeCode.String;
            filter.TableName = "Guides";
            filter.ValueMember = "Name";
            filter.DataListName = "egitimList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "Name", "Eğitim" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.languageList;
            filter.DisplayMember = "LanguageRemark";
            filter.FieldName = "Language";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "GuidLanguages";
            filter.ValueMember = "RecId";
            filter.DataListName = "languageList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "LanguageCode", "Dil Kodu" });
            filter.ColumnList.Add(new string[] { "LanguageRemark", "Açıklama" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.CountryList;
            filter.DisplayMember = "CountryCode";
            filter.FieldName = "Country";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Guides";
            filter.ValueMember = "RecId";
            filter.DataListName = "CountryList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "CountryCode", "Ülke Kodu" });
            filter.ColumnList.Add(new string[] { "CountryName", "Ülke Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.SubregionList;
            filter.DisplayMember = "Code";
            filter.FieldName = "SubRegionId";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Regions";
            filter.ValueMember = "RecId";
            filter.DataListName = "SubregionList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "Code", "Grup Kodu" });
            filter.ColumnList.Add(new string[] { "Remark", "Grup Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.MainregionList;
            filter.DisplayMember = "Code";
            filter.FieldName = "MainRegionId";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Regions";
            filter.ValueMember = "RecId";
            // DataListName lets the grid show the region code for Regions rows, as the
            // SubRegions entry below does.
            filter.DataListName = "MainregionList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "Code", "Grup Kodu" });
            filter.ColumnList.Add(new string[] { "Remark", "Grup Adı" });
            shemamiz.Add(filter);

            // The same MainregionList entry is registered for both Regions and SubRegions, because
            // entries are looked up per table and field pair.
            filter = new FilterShema();
            filter.DataList = BelteTixMain.MainregionList;
            filter.DisplayMember = "Code";
            filter.FieldName = "MainRegionId";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "SubRegions";
            filter.ValueMember = "RecId";
            filter.DataListName = "MainregionList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "Code", "Grup Kodu" });
            filter.ColumnList.Add(new string[] { "Remark", "Grup Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.CountryGroupList;
            filter.DisplayMember = "CountryGroupCode";
            filter.ValueMember = "RecId";
            filter.TableName = "Countries";
            filter.FieldName = "CountryGroup";
            filter.FieldType = TypeCode.Int32;
            filter.DataListName = "CountryGroupList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "CountryGroupCode", "Ülke Grup Kodu" });
            filter.ColumnList.Add(new string[] { "CountryGroupName", "Ülke Grup Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.sexList;
            filter.DisplayMember = "Name";
            filter.FieldName = "Sex";
            filter.FieldType = TypeCode.String;
            filter.TableName = "Customers";
            filter.ValueMember = "Value";
            filter.DataListName = "sexList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "Value", "Kodu" });
            filter.ColumnList.Add(new string[] { "Name", "Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.egitimList;
            filter.DisplayMember = "Name";
            filter.FieldName = "Study";
            filter.FieldType = TypeCode.String;
            filter.TableName = "Customers";
            filter.ValueMember = "Name";
            filter.DataListName = "egitimList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "Name", "Eğitim" });
            shemamiz.Add(filter);


            filter = new FilterShema();
            filter.DataList = BelteTixMain.CountryList;
            filter.DisplayMember = "CountryCode";
            filter.ValueMember = "RecId";
            filter.TableName = "Customers";
            filter.FieldName = "Country";
            filter.FieldType = TypeCode.Int32;
            filter.DataListName = "CountryList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "CountryCode", "Ülke Kodu" });
            filter.ColumnList.Add(new string[] { "CountryName", "Ülke Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.guideList;
            filter.DisplayMember = "GuideCode";
            filter.FieldName = "ChiefGuide";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Tickets";
            filter.ValueMember = "RecId";
            filter.DataListName = "guideList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "GuideCode", "Rehber Kodu" });
            filter.ColumnList.Add(new string[] { "GuideName", "Rehber Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.guideList;
            filter.DisplayMember = "GuideCode";
            filter.FieldName = "Guide";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Tickets";
            filter.ValueMember = "RecId";
            filter.DataListName = "guideList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "GuideCode", "Rehber Kodu" });
            filter.ColumnList.Add(new string[] { "GuideName", "Rehber Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.hotelList;
            filter.DisplayMember = "HotelCode";
            filter.FieldName = "Hotel";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Tickets";
            filter.ValueMember = "RecId";
            filter.DataListName = "hotelList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "HotelCode", "Otel Kodu" });
            filter.ColumnList.Add(new string[] { "HotelName", "Otel Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.operatorList;
            filter.DisplayMember = "OperatorCode";
            filter.FieldName = "Operator";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Tickets";
            filter.ValueMember = "RecId";
            filter.DataListName = "operatorList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "OperatorCode", "Operatör Kodu" });
            filter.ColumnList.Add(new string[] { "OperatorName", "Operatör Adı" });
            shemamiz.Add(filter);

            // The three TicketCharges entries (supplier, service and currency) are each stored by
            // RecId.
            filter = new FilterShema();
            filter.DataList = BelteTixMain.supplierList;
            filter.DisplayMember = "Title1";
            filter.FieldName = "SupplierId";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "TicketCharges";
            filter.ValueMember = "RecId";
            filter.DataListName = "supplierList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "SuplierCode", "Esnaf Kodu" });
            filter.ColumnList.Add(new string[] { "Title1", "Ünvan" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.ServiceList;
            filter.DisplayMember = "ServiceName";
            filter.FieldName = "ServisId";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "TicketCharges";
            filter.ValueMember = "RecId";
            filter.DataListName = "ServiceList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "ServiceCode", "Hizmet Kodu" });
            filter.ColumnList.Add(new string[] { "ServiceName", "Hizmet Adı" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.currencyList;
            filter.DisplayMember = "CurrencyName";
            filter.FieldName = "CurrencyId";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "TicketCharges";
            filter.ValueMember = "RecId";
            filter.DataListName = "currencyList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "CurencyCode", "Döviz Kodu" });
            filter.ColumnList.Add(new string[] { "CurrencyName", "Döviz Adı" });
            shemamiz.Add(filter);

            // Tour packets are fetched from the server with getTourPacketListAll on each call,
            // rather than taken from a shared list.
            filter = new FilterShema();
            filter.DataList = BelteTixMain.rClient.getTourPacketListAll();
            filter.DisplayMember = "Packet";
            filter.FieldName = "TourPacketId";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "Tickets";
            filter.ValueMember = "RecId";
            filter.DataListName = "";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "Packet", "Paket" });
            shemamiz.Add(filter);

            filter = new FilterShema();
            filter.DataList = BelteTixMain.ShopList;
            filter.DisplayMember = "ShopCode";
            filter.FieldName = "ShopId";
            filter.FieldType = TypeCode.Int32;
            filter.TableName = "TicketShops";
            filter.ValueMember = "RecId";
            filter.DataListName = "ShopList";
            filter.ColumnList = new List<string[]>();
            filter.ColumnList.Add(new string[] { "ShopCode", "Mağaza Kodu" });
            filter.ColumnList.Add(new string[] { "ShopName", "Mağaza Adı" });
            shemamiz.Add(filter);
        }
        /// <summary>
        /// Runs when a field is chosen. It finds the field's TableInfo in InfoList and its
        /// pick-list entry in shemamiz by table and field, then brings the matching value editor to
        /// the front. All four value editors sit at the same spot in the panel, so BringToFront
        /// decides which one the user sees.
        /// </summary>
        private void lookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {
            // An empty field value, as btnAdd sets, changes nothing here.
            if (fieldLookUpEdit.EditValue.ToString().Trim() != "")
            {
                BelteTix.Data.TableInfo tInfo = InfoList.Where(cl => cl.FieldName == fieldLookUpEdit.EditValue.ToString()).FirstOrDefault();


                // The table comes from the lookup's TableName column for the selected field,
                // matching how btnAccept fills GroupRow.TableName.
                FilterShema shem = shemamiz.Where(cl => cl.TableName == fieldLookUpEdit.GetColumnValue("TableName").ToString().Trim() && cl.FieldName == fieldLookUpEdit.EditValue.ToString().Trim()).FirstOrDefault();
                if (shem != null)
                {
                    // The columns are cleared and rebuilt, so the lookup shows only this entry's
                    // columns, such as code and name for hotels.
                    akilliLookUpEdit.Properties.DataSource = shem.DataList;
                    akilliLookUpEdit.Properties.DisplayMember = shem.DisplayMember;
                    akilliLookUpEdit.Properties.ValueMember = shem.ValueMember;
                    akilliLookUpEdit.Properties.Columns.Clear();
                    foreach (string[] str in shem.ColumnList)
                    {
                        LookUpColumnInfo li = new LookUpColumnInfo();
                        li.FieldName = str[0];
                        li.Caption = str[1];
                        akilliLookUpEdit.Properties.Columns.Add(li);
                    }
                    akilliLookUpEdit.BringToFront();
                    lookUpmi = true;
                }
                else
                {



                    // Without a pick list, the editor follows the field's data type. Int32 uses
                    // the calc editor with mask n0 (no decimals), and Decimal and Double use it
                    // with n6 (six decimals). String uses the text editor limited to the field's
                    // MaxLenght, and DateTime uses the date editor.
                    if (tInfo.DataType == "Int32")
                    {
                        akilliCalcEdit.Properties.Mask.EditMask = "n0";
                        akilliCalcEdit.BringToFront();

                    }
                    if (tInfo.DataType == "String")
                    {
                        akilliTextEdit.BringToFront();
                        akilliTextEdit.Properties.MaxLength = tInfo.MaxLenght;
                    }
                    if (tInfo.DataType == "Decimal" || tInfo.DataType == "Double")
                    {
                        akilliCalcEdit.BringToFront();
                        akilliCalcEdit.Properties.Mask.EditMask = "n6";
                    }
                    if (tInfo.DataType == "DateTime")
                    {
                        akilliDateEdit.BringToFront();
                    }
                    lookUpmi = false;
                }

                // dataType is set in both branches, so a pick-list field still stores its value in
                // the slot for its own data type.
                dataType = tInfo.DataType;
            }
        }

        /// <summary>
        /// Fills the text of the Değer column, which has no FieldName and so no bound value. It
        /// first shows the stored value for the row's FieldType. For fields with a pick-list entry
        /// it then replaces that with the display member of the matching list item: a Tickets.Hotel
        /// row with IntValue 42 shows the HotelCode of the hotel whose RecId is 42.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColumn1)
            {
                BelteTix.Data.GroupRow oRow = (BelteTix.Data.GroupRow)gridView1.GetRow(e.RowHandle);
                if (oRow != null)
                {
                    if (oRow.FieldType == "D")
                    {
                        if (oRow.DateTimeValue.HasValue)
                        {
                            e.DisplayText = oRow.DateTimeValue.Value.ToShortDateString();
                        }
                    }
                    if (oRow.FieldType == "I")
                    {
                        if (oRow.IntValue.HasValue)
                        {
                            e.DisplayText = oRow.IntValue.Value.ToString();
                        }
                    }
                    if (oRow.FieldType == "N")
                    {
                        if (oRow.DecimalValue.HasValue)
                        {
                            e.DisplayText = oRow.DecimalValue.Value.ToString();
                        }
                    }
                    if (oRow.FieldType == "S")
                    {
                        if (!string.IsNullOrEmpty(oRow.StringValue))
                        {
                            e.DisplayText = oRow.StringValue;
                        }
                    }
                    // This is the same table and field match as in lookUpEdit2_EditValueChanged;
                    // without an entry, the raw value set above stays.
                    FilterShema oShema = shemamiz.Where(cl => cl.TableName == oRow.TableName && cl.FieldName == oRow.FieldName).FirstOrDefault();
                    if (oShema != null)
                    {
                        // The list is chosen by DataListName and copied into a DataTable on every
                        // draw, so that Select can filter it with an expression.
                        DataTable dt = new DataTable();
                        if (oShema.DataListName == "regionList")
                            dt = BelteTixMain.regionList.CopyToDataTable();
                        if (oShema.DataListName == "tourTypeList")
                            dt = BelteTixMain.tourTypeList.CopyToDataTable();
                        if (oShema.DataListName == "guideTypeList")
                            dt = BelteTixMain.guideTypeList.CopyToDataTable();
                        if (oShema.DataListName == "sexList")
                            dt = BelteTixMain.sexList.CopyToDataTable();
                        if (oShema.DataListName == "egitimList")
                            dt = BelteTixMain.egitimList.CopyToDataTable();
                        if (oShema.DataListName == "languageList")
                            dt = BelteTixMain.languageList.CopyToDataTable();
                        if (oShema.DataListName == "CountryList")
                            dt = BelteTixMain.CountryList.CopyToDataTable();
                        if (oShema.DataListName == "SubregionList")
                            dt = BelteTixMain.SubregionList.CopyToDataTable();
                        if (oShema.DataListName == "MainregionList")
                            dt = BelteTixMain.MainregionList.CopyToDataTable();
                        if (oShema.DataListName == "CountryGroupList")
                            dt = BelteTixMain.CountryGroupList.CopyToDataTable();
                        if (oShema.DataListName == "guideList")
                            dt = BelteTixMain.guideList.CopyToDataTable();
                        if (oShema.DataListName == "hotelList")
                            dt = BelteTixMain.hotelList.CopyToDataTable();
                        if (oShema.DataListName == "operatorList")
                            dt = BelteTixMain.operatorList.CopyToDataTable();
                        if (oShema.DataListName == "supplierList")
                            dt = BelteTixMain.supplierList.CopyToDataTable();
                        if (oShema.DataListName == "ServiceList")
                            dt = BelteTixMain.ServiceList.CopyToDataTable();
                        if (oShema.DataListName == "currencyList")
                            dt = BelteTixMain.currencyList.CopyToDataTable();
                        // Code fields are found again through codeCaptionList by code name (the
                        // row's FieldName, Code1 to Code3) and form name, then matched on Code
                        // with single quotes doubled; O'K becomes Code='O''K'.
                        if (oShema.DataListName == "codeCaptionList")
                        {
                            BelteTix.Data.CodeCaption ct = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == oRow.FieldName && cl.TableName == oShema.FormName && cl.CodeDefaults.Count > 0).FirstOrDefault();
                            dt = ct.CodeDefaults.CopyToDataTable();
                            // If no row matches, the raw code from above stays.
                            if (dt.Rows.Count > 0)
                            {
                                DataRow dRow = dt.Select("Code='" + (oRow.StringValue ?? "").Replace("'", "''") + "'").FirstOrDefault();
                                if (dRow != null)
                                {
                                    e.DisplayText = dRow[oShema.DisplayMember].ToString();
                                }
                            }
                        }
                        else
                        {
                            if (dt.Rows.Count > 0)
                            {
                                // Non-code lists are matched on the integer id, for example
                                // "RecId=42", or on the quoted text for string rows. When IntValue
                                // is null on an integer row, the expression ends in a bare "=".
                                DataRow dRow = dt.Select(oShema.ValueMember + "=" + (oRow.FieldType == "S" ? "'" + (oRow.StringValue ?? "").Replace("'", "''") + "'" : oRow.IntValue.ToString())).FirstOrDefault();
                                if (dRow != null)
                                {
                                    e.DisplayText = dRow[oShema.DisplayMember].ToString();
                                }
                            }
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Deletes the focused row. A row still Added exists only on this form, so it is removed
        /// from GroupRows outright. Any other row is marked Deleted, stays in GroupRows for the
        /// save, and drops out of the rebuilt grid list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            BelteTix.Data.GroupRow row = gridView1.GetFocusedRow() as BelteTix.Data.GroupRow;
            if (row != null)
            {
                if (row.State == BelteTix.Data.State.Added)
                {
                    oGroupCard.GroupRows.Remove(row);
                }
                else
                {
                    row.State = BelteTix.Data.State.Deleted;
                }
                groupRowsBindingSource.DataSource = oGroupCard.GroupRows.Where(p => p.State != BelteTix.Data.State.Deleted).ToList();
            }
        }

        /// <summary>
        /// Shows the focused row in the panel, so browsing the grid previews each row, and points
        /// oGroupRow at it. It follows the same order as btnEdit (table, then field, then value),
        /// so lookUpmi and dataType match the row before its value is set.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            BelteTix.Data.GroupRow lrow = gridView1.GetFocusedRow() as BelteTix.Data.GroupRow;
            if (lrow != null)
            {
                oGroupRow = lrow;

                tableLookUpEdit.EditValue = lrow.TableName;
                fieldLookUpEdit.EditValue = lrow.FieldName;
                operatorLookUpEdit.EditValue = lrow.Operation;
                logicalOperatorRadioGroup.EditValue = lrow.LogicalOperator;
                if (lrow.FieldType == "I")
                {
                    if (lookUpmi)
                    {
                        akilliLookUpEdit.EditValue = lrow.IntValue;
                    }
                    else
                    {
                        akilliCalcEdit.EditValue = lrow.IntValue;
                    }
                }
                if (lrow.FieldType == "D")
                {
                    if (lookUpmi)
                    {
                        akilliLookUpEdit.EditValue = lrow.DateTimeValue.Value;
                    }
                    else
                    {
                        akilliDateEdit.DateTime = lrow.DateTimeValue.Value;
                    }
                }
                if (lrow.FieldType == "N")
                {
                    if (lookUpmi)
                    {
                        akilliLookUpEdit.EditValue = lrow.DecimalValue.Value;
                    }
                    else
                    {
                        akilliCalcEdit.EditValue = lrow.DecimalValue.Value;
                    }
                }
                if (lrow.FieldType == "S")
                {
                    if (lookUpmi)
                    {
                        akilliLookUpEdit.EditValue = lrow.StringValue;
                    }
                    else
                    {
                        akilliTextEdit.EditValue = lrow.StringValue;
                    }
                }
            }
        }

        /// <summary>
        /// Sets ReadOnly on the panel's editors: true locks them, and false unlocks them for btnAdd
        /// and btnEdit. Matching is by exact runtime type name, so each control falls into at most
        /// one branch and a control of any other type is left alone.
        /// </summary>
        private void doActiveControl(bool lbool)
        {
            foreach (Control ctrl in panelControl1.Controls)
            {
                if (ctrl.GetType().Name == "LookUpEdit")
                {
                    ((LookUpEdit)ctrl).Properties.ReadOnly = lbool;
                }
                if (ctrl.GetType().Name == "CalcEdit")
                {
                    ((CalcEdit)ctrl).Properties.ReadOnly = lbool;
                }
                if (ctrl.GetType().Name == "TextEdit")
                {
                    ((TextEdit)ctrl).Properties.ReadOnly = lbool;
                }
                if (ctrl.GetType().Name == "DateEdit")
                {
                    ((DateEdit)ctrl).Properties.ReadOnly = lbool;
                }
                if (ctrl.GetType().Name == "RadioGroup")
                {
                    ((RadioGroup)ctrl).Properties.ReadOnly = lbool;
                }
            }
        }

        /// <summary>
        /// Calls localize with the form name, then starts with the panel locked, so rows change
        /// only through Add or Edit.
        /// </summary>
        private void GroupCardEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            doActiveControl(true);
        }

        /// <summary>
        /// Only the value "Bilet" resets the table list, to the same six forms as the constructor;
        /// any other schema leaves the current list in place.
        /// </summary>
        private void schemaLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(schemaLookUpEdit.EditValue).Trim() == "Bilet")
            {
                kodluFormlarBindingSource.DataSource = BelteTixMain.kodluFormList.Where(p => p.FormAdi == "Tickets" || p.FormAdi == "Hotels" || p.FormAdi == "Operators" || p.FormAdi == "Guides" || p.FormAdi == "Tours" || p.FormAdi == "SubRegions").ToList();
            }
        }
    }
}
