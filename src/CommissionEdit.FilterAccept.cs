/*
 * Handles the accept, cancel and edit buttons of the commission filter editor. Edit copies the
 * focused grid row into the editor controls and switches the form to edit mode. Accept validates
 * the controls, writes their values into the shared oCommissionFilter object, adds that object to
 * oCommission.CommissionFilters when SatirIslem marks a new row, and rebinds the grid. Cancel only
 * restores the browse-mode button states. Values reach the filter only on accept, so cancelling
 * leaves the object unchanged; the lookUpmi flag and the dataType string decide which value
 * control is read or filled.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ThreadState = System.Threading.ThreadState;



namespace BelteTix
{
    public partial class CommissionEdit : DevExpress.XtraEditors.XtraForm
    {
        #region baslangic_islemleri
        /// <summary>
        /// Validates the editor, copies it into oCommissionFilter, then returns the form to browse
        /// mode; any failed check shows a warning, focuses the offending control and returns before
        /// anything is written.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Checks run in the order table, field, operator, logical operator, so only the first
            // empty one is reported; EditValue is converted with ToString, so these controls are
            // expected to hold a value.
            if (tableLookUpEdit.EditValue.ToString().Trim() == "")
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tablo Seçiniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                tableLookUpEdit.Focus();
                return;
            }
            if (fieldLookUpEdit.EditValue.ToString().Trim() == "")
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Saha Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                fieldLookUpEdit.Focus();
                return;
            }
            if (operatorLookUpEdit.EditValue.ToString().Trim() == "")
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                operatorLookUpEdit.Focus();
                return;
            }
            if (logicalOperatorRadioGroup.EditValue.ToString().Trim() == "")
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mantık Speratörü seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                logicalOperatorRadioGroup.Focus();
                return;
            }
            // In lookup mode the only requirement is a selected row, since ItemIndex is below zero
            // when nothing is chosen.
            if (lookUpmi == true)
            {
                if (akilliLookUpEdit.ItemIndex < 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, fieldLookUpEdit.EditValue.ToString().Trim() + " seçiniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    akilliLookUpEdit.Focus();
                    return;
                }
            }
            else
            {
                // Zero counts as "no value" for numeric fields, so a filter comparing against 0
                // cannot be accepted; for example an Int32 field left at 0 stops here, while 5
                // passes.
                if (dataType == "Int32")
                {
                    if (Convert.ToInt32(akilliCalcEdit.EditValue) == 0)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değer Giriniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        akilliCalcEdit.Focus();
                        return;
                    }

                }
                if (dataType == "String")
                {
                    if (string.IsNullOrEmpty(akilliTextEdit.Text))
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değer Giriniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        akilliTextEdit.Focus();
                        return;
                    }
                }
                if (dataType == "Decimal" || dataType == "Double")
                {
                    if (Convert.ToDecimal(akilliCalcEdit.EditValue) == 0)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değer Giriniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        akilliCalcEdit.Focus();
                        return;
                    }
                }
                // The date 1900-01-01 is treated as the empty date; any other date passes.
                if (dataType == "DateTime")
                {
                    if (akilliDateEdit.DateTime == new DateTime(1900, 1, 1))
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değer Giriniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        akilliDateEdit.Focus();
                        return;
                    }
                }
            }
                // Each dataType maps to one typed value property plus a FieldType code: I, S, N or
                // D. For any other dataType no value check runs above and neither a value nor
                // FieldType is written here.
                if (lookUpmi == true)
                {
                    if (dataType == "Int32")
                    {
                        oCommissionFilter.IntValue = Convert.ToInt32(akilliLookUpEdit.EditValue);
                        oCommissionFilter.FieldType = "I";
                    }
                    if (dataType == "String")
                    {
                        oCommissionFilter.StringValue = akilliLookUpEdit.EditValue.ToString();
                        oCommissionFilter.FieldType = "S";
                    }
                    // Double and Decimal share the decimal slot and code N, so a Double field
                    // entered as 12.5 is stored as DecimalValue 12.5 with FieldType "N".
                    if (dataType == "Decimal" || dataType == "Double")
                    {
                        oCommissionFilter.DecimalValue = Convert.ToDecimal(akilliLookUpEdit.EditValue);
                        oCommissionFilter.FieldType = "N";
                    }
                    if (dataType == "DateTime")
                    {
                        oCommissionFilter.DateTimeValue = Convert.ToDateTime(akilliLookUpEdit.EditValue);
                        oCommissionFilter.FieldType = "D";
                    }
                }
                else
                {
                    if (dataType == "Int32")
                    {
                        oCommissionFilter.IntValue = Convert.ToInt32(akilliCalcEdit.EditValue);
                        oCommissionFilter.FieldType = "I";
                    }
                    if (dataType == "String")
                    {
                        oCommissionFilter.StringValue = akilliTextEdit.EditValue.ToString();
                        oCommissionFilter.FieldType = "S";
                    }
                    if (dataType == "Decimal" || dataType == "Double")
                    {
                        oCommissionFilter.DecimalValue = Convert.ToDecimal(akilliCalcEdit.EditValue);
                        oCommissionFilter.FieldType = "N";
                    }
                    if (dataType == "DateTime")
                    {
                        oCommissionFilter.DateTimeValue = akilliDateEdit.DateTime;
                        oCommissionFilter.FieldType = "D";
                    }
                }

                // These fields are written for both new and edited rows; CommissionId ties the
                // filter to the commission being edited.
                oCommissionFilter.FieldName = fieldLookUpEdit.EditValue.ToString();
                oCommissionFilter.CommissionId = oCommission.RecId;
                oCommissionFilter.LogicalOperator = logicalOperatorRadioGroup.EditValue.ToString();
                oCommissionFilter.Operation = operatorLookUpEdit.EditValue.ToString();
                // TableName is taken from the selected field row's TableName column, not from
                // tableLookUpEdit.
                oCommissionFilter.TableName = fieldLookUpEdit.GetColumnValue("TableName").ToString();
                oCommissionFilter.LongName = fieldLookUpEdit.Text;

                // A new row is marked New and appended to the collection. An edited row is already
                // in the collection by reference, so it is only marked Modified, and a row still
                // New keeps that state so it stays an insert rather than becoming an update.
                if (SatirIslem == islemTipi.Yeni)
                {
                    oCommissionFilter.State = State.New;
                    oCommission.CommissionFilters.Add(oCommissionFilter);
                }
                else
                {
                    if (oCommissionFilter.State != State.New)
                        oCommissionFilter.State = State.Modified;
                }

                // Rebinding to a freshly built list refreshes the grid; rows marked Deleted stay
                // in the collection but are hidden from it.
                commissionFiltersBindingSource.DataSource = oCommission.CommissionFilters.Where(p => p.State != State.Deleted).ToList();
                doActiveControl(true);

                // Restores browse mode: list actions and the grid are enabled again, accept and
                // cancel are disabled until the next edit.
                btnAdd.Enabled = true;
                btnDelete.Enabled = true;
                btnAccept.Enabled = false;
                btnCancel.Enabled = false;

                btnEdit.Enabled = true;
                gridControl1.Enabled = true;
        }

        /// <summary>
        /// Leaves editing without touching oCommissionFilter, since values are copied into it only
        /// on accept; just the controls and buttons go back to browse mode.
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

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Loads the focused grid row into the editor; with no focused CommissionFilter the
            // click does nothing.
            var oCommissionFilter = gridView1.GetFocusedRow() as CommissionFilter;
            if (oCommissionFilter != null)
            {
                gridControl1.Enabled = false;
                // The field now points at the same object the grid shows, so a later accept
                // changes that row in place instead of adding a copy.
                this.oCommissionFilter = oCommissionFilter;
                doActiveControl(false);
                btnAdd.Enabled = false;
                btnDelete.Enabled = false;
                btnAccept.Enabled = true;
                btnCancel.Enabled = true;
                btnEdit.Enabled = false;
                tableLookUpEdit.Focus();
                // Table is set before field, and field before operator and logical operator,
                // matching the order accept validates them.
                tableLookUpEdit.EditValue = oCommissionFilter.TableName;
                fieldLookUpEdit.EditValue = oCommissionFilter.FieldName;
                operatorLookUpEdit.EditValue = oCommissionFilter.Operation;
                logicalOperatorRadioGroup.EditValue = oCommissionFilter.LogicalOperator;

                // FieldType picks which stored value to show, and lookUpmi picks the control; the
                // D and N branches read the nullable values through Value, so they expect those
                // values to be set.
                if (oCommissionFilter.FieldType == "I")
                {
                    if (lookUpmi == true)
                    {
                        akilliLookUpEdit.EditValue = oCommissionFilter.IntValue;
                    }
                    else
                    {
                        akilliCalcEdit.EditValue = oCommissionFilter.IntValue;
                    }
                }
                if (oCommissionFilter.FieldType == "D")
                {
                    if (lookUpmi == true)
                    {
                        akilliLookUpEdit.EditValue = oCommissionFilter.DateTimeValue.Value;
                    }
                    else
                        akilliDateEdit.DateTime = (DateTime)oCommissionFilter.DateTimeValue;
                }
                if (oCommissionFilter.FieldType == "N")
                {
                    if (lookUpmi == true)
                    {
                        akilliLookUpEdit.EditValue = oCommissionFilter.DecimalValue.Value;
                    }
                    else
                        akilliCalcEdit.EditValue = oCommissionFilter.DecimalValue.Value;

                }
                if (oCommissionFilter.FieldType == "S")
                {
                    if (lookUpmi == true)
                    {
                        akilliLookUpEdit.EditValue = oCommissionFilter.StringValue;
                    }
                    else
                        akilliTextEdit.EditValue = oCommissionFilter.StringValue;
                }

                // Marking the row as an edit makes the next accept take the Modified branch rather
                // than adding the object to the collection again.
                SatirIslem = islemTipi.Duzeltme;
            }
        }

        #endregion
    }
}
