/*
 * Keeps the commission edit form's filter grid and editor controls in step with the commission's
 * filter list. Focusing a grid row copies that filter into the editors, and the filter's field
 * type code and the lookUpmi flag decide which value editor gets the value. Deleting a filter
 * either drops a newly added one from the list or marks an existing one Deleted, and both paths
 * rebind the grid to the filters not marked Deleted. Other handlers block spin changes, keep a
 * calc value non-negative, check a date range on leaving, show or hide guide controls, and switch
 * the code list between all entries and those for "TicketCustomers".
 */
namespace BelteTix {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using BelteTix.Data;

    public partial class CommissionEdit : XtraForm {

        /// <summary>
        /// A filter in the Added state is removed from oCommission.CommissionFilters outright. Any
        /// other filter stays in the list and is only marked Deleted, so the commission keeps a
        /// record of it.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            CommissionFilter oCommissionFilter = (CommissionFilter)gridView1.GetFocusedRow();
            if (oCommissionFilter != null) {
                if (oCommissionFilter.State == State.Added) {
                    this.oCommission.CommissionFilters.Remove(oCommissionFilter);
                } else {
                    oCommissionFilter.State = State.Deleted;
                }
                // The binding source gets a fresh list filtered by state, so Deleted rows
                // disappear from the grid while the commission still holds them.
                commissionFiltersBindingSource.DataSource = oCommission.CommissionFilters.Where(p => p.State != State.Deleted).ToList();
            }
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            CommissionFilter oCommissionFilter = (CommissionFilter)this.gridView1.GetFocusedRow();
            if (oCommissionFilter != null) {
                // The focused filter is kept in the form field so later code can work on the same
                // object.
                this.oCommissionFilter = oCommissionFilter;
                this.tableLookUpEdit.EditValue = oCommissionFilter.TableName;
                this.fieldLookUpEdit.EditValue = oCommissionFilter.FieldName;
                this.operatorLookUpEdit.EditValue = oCommissionFilter.Operation;
                this.logicalOperatorRadioGroup.EditValue = oCommissionFilter.LogicalOperator;
                // FieldType picks the typed value: "I" uses IntValue, "D" uses DateTimeValue, "N"
                // uses DecimalValue and "S" uses StringValue. When lookUpmi is true, every type
                // goes to akilliLookUpEdit; otherwise it goes to the calc, date or text editor. A
                // code matching none of these leaves the value editors unchanged.
                if (oCommissionFilter.FieldType == "I") {
                    if (lookUpmi) {
                        akilliLookUpEdit.EditValue = oCommissionFilter.IntValue;
                    } else {
                        akilliCalcEdit.EditValue = oCommissionFilter.IntValue;
                    }
                }
                if (oCommissionFilter.FieldType == "D") {
                    if (lookUpmi) {
                        akilliLookUpEdit.EditValue = (DateTime)oCommissionFilter.DateTimeValue;
                    } else {
                        akilliDateEdit.DateTime = (DateTime)oCommissionFilter.DateTimeValue;
                    }
                }
                if (oCommissionFilter.FieldType == "N") {
                    if (lookUpmi) {
                        akilliLookUpEdit.EditValue = (decimal)oCommissionFilter.DecimalValue;
                    } else {
                        akilliCalcEdit.EditValue = (decimal)oCommissionFilter.DecimalValue;
                    }
                }
                if (oCommissionFilter.FieldType == "S") {
                    if (lookUpmi) {
                        akilliLookUpEdit.EditValue = oCommissionFilter.StringValue;
                    } else {
                        akilliTextEdit.EditValue = oCommissionFilter.StringValue;
                    }
                }
                
            }
        }

        /// <summary>
        /// Setting Handled cancels the editor's default spin step, so the value changes only by
        /// typing. Each Spin handler below does the same for its editor.
        /// </summary>
        private void calcEdit2_Spin(object sender, SpinEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// A DBNull or negative value is reset to 0, so entering -5 gives 0. Setting EditValue
        /// raises this event again, but 0 passes the check, so it stops there.
        /// </summary>
        private void calcEdit2_EditValueChanged(object sender, EventArgs e) {
            CalcEdit calcEdit = sender as CalcEdit;
            if (Convert.IsDBNull(calcEdit.EditValue) || Convert.ToDecimal(calcEdit.EditValue) < 0)
                calcEdit.EditValue = 0;
        }

        /// <summary>
        /// On leaving, focus moves to whichever of code1TextEdit and code1LookUpEdit is shown.
        /// </summary>
        private void calcEdit3_Leave(object sender, EventArgs e) {
            if (!code1LookUpEdit.Visible)
                code1TextEdit.Focus();
            if (!code1TextEdit.Visible)
                code1LookUpEdit.Focus();
        }

        private void dateEdit2_Spin(object sender, SpinEventArgs e) {
            e.Handled = true;
        }

        private void dateEdit1_Spin(object sender, SpinEventArgs e) {
            e.Handled = true;
        }

        private void akilliLookUpEdit_Spin(object sender, SpinEventArgs e) {
            e.Handled = true;
        }

        private void akilliCalcEdit_Spin(object sender, SpinEventArgs e) {
            e.Handled = true;
        }

        private void akilliTextEdit_Spin(object sender, SpinEventArgs e) {
            e.Handled = true;
        }

        private void akilliDateEdit_Spin(object sender, SpinEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// When the end date is earlier than the start date, a localized warning appears and focus
        /// returns to dateEdit2. Equal dates pass the check.
        /// </summary>
        private void dateEdit2_Leave(object sender, EventArgs e) {
            DateTime baslangic = dateEdit1.DateTime;
            DateTime bitis = dateEdit2.DateTime;
            if (bitis < baslangic) {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Convert.ToString(Name), "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz", false), BelteTixMain.kelimeKontrol(Convert.ToString(Name), "Dikkat", false),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateEdit2.Focus();
            }
        }

        /// <summary>
        /// Texts are localized by the form's Name, then the panel editors start read-only.
        /// </summary>
        private void CommissionEdit_Load(object sender, EventArgs e) {
            this.localize(false, Name);
            this.doActiveControl(true);            
        }

        /// <summary>
        /// Only direct children of panelControl1 are visited. The match is on the exact runtime
        /// type name, so derived types such as GridLookUpEdit are skipped, and so are controls
        /// nested in child containers.
        /// </summary>
        private void doActiveControl(bool lbool) {
            foreach (Control oControl in this.panelControl1.Controls) {
                if (oControl.GetType().Name == "LookUpEdit")
                    ((LookUpEdit)oControl).Properties.ReadOnly = lbool;
                if (oControl.GetType().Name == "CalcEdit")
                    ((CalcEdit)oControl).Properties.ReadOnly = lbool;
                if (oControl.GetType().Name == "TextEdit")
                    ((TextEdit)oControl).Properties.ReadOnly = lbool;
                if (oControl.GetType().Name == "DateEdit")
                    ((DateEdit)oControl).Properties.ReadOnly = lbool;
                if (oControl.GetType().Name == "RadioGroup")
                    ((RadioGroup)oControl).Properties.ReadOnly = lbool;
            }
        }

        /// <summary>
        /// The guide label and lookup are shown only when the filter type value converts to 2.
        /// </summary>
        private void filterTypeLookUpEdit_EditValueChanged(object sender, EventArgs e) {
            if(Convert.ToInt32(filterTypeLookUpEdit.EditValue)==2) {
                guideLabelControl1.Visible = true;
                guideLookUpEdit1.Visible = true;
            } else {
                guideLabelControl1.Visible = false;
                guideLookUpEdit1.Visible = false;
            }
        }

        /// <summary>
        /// The Close button clears the lookup by setting its value to an empty string.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.Close) {
                ((GridLookUpEdit)sender).EditValue = "";
            }
        }

        /// <summary>
        /// On entering, the caret goes to the start with nothing selected.
        /// </summary>
        private void dateEdit1_Enter(object sender, EventArgs e) {
            dateEdit1.SelectionStart = 0;
            dateEdit1.SelectionLength = 0;
        }

        /// <summary>
        /// Choosing item index 2 marks every filter Deleted, including Added ones, which stay in
        /// the list. This empties the grid and narrows the code list to entries whose FormAdi is
        /// "TicketCustomers". Any other choice restores the full list.
        /// </summary>
        private void lookUpEdit1_EditValueChanged_1(object sender, EventArgs e) {
            if (this.lookUpEdit1.ItemIndex == 2) {
                foreach (CommissionFilter oCommissionFilter in oCommission.CommissionFilters) {
                    oCommissionFilter.State = State.Deleted;
                }
                this.commissionFiltersBindingSource.DataSource = oCommission.CommissionFilters.Where(p => p.State != State.Deleted).ToList();
                this.kodluFormlarBindingSource.DataSource = oKodluFormlist.Where(cl => cl.FormAdi == "TicketCustomers").ToList();
            } else {
                this.kodluFormlarBindingSource.DataSource = oKodluFormlist;
            }
        }

        private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {

        }

        /// <summary>
        /// Applies the same code list choice when the form is first shown, so the initial item
        /// index filters the list before any edit.
        /// </summary>
        private void CommissionEdit_Shown(object sender, EventArgs e) {
            if (this.lookUpEdit1.ItemIndex == 2) {
                this.kodluFormlarBindingSource.DataSource = oKodluFormlist.Where(cl => cl.FormAdi == "TicketCustomers").ToList();
            } else {
                this.kodluFormlarBindingSource.DataSource = oKodluFormlist;
            }
        }

        /// <summary>
        /// Releases the designer's components container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
