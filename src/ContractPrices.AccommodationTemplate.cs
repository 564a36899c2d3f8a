/*
 * Adds the default accommodation types from a template to the contract room type shown in
 * gridView1, replacing the types already there. The button handler deletes every existing row
 * through BelteTixMain.rClient, drops the deleted records from ORoomType.AccommodationTypes, and
 * tells every open ContractEdit form to refresh. It adds the template rows only if every delete
 * succeeded. Two KeyPress handlers limit input to a decimal number, and Dispose releases the
 * designer components.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ContractPrices : XtraForm
    {
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            // Nothing happens until a template key is chosen in lookUpEdit2; its value is
            // converted to int to fetch the templates.
            if (lookUpEdit2.EditValue != null)
            {
                string m = "Varsayılan Konaklama Tipleri işlenecek.Onaylıyor musunuz?";
                // Selecting all rows makes the selection both the count for the warning and the
                // set of rows to delete.
                gridView1.SelectAll();
                if (gridView1.GetSelectedRows().Count() > 0)
                {
                    m = "Tanımlı Konaklama Tipleri silinecek." + m;
                }    

                DialogResult dr = XtraMessageBox.Show(m, "Dikkat", MessageBoxButtons.YesNo);
                if (dr == DialogResult.No) return;

                // Only the first returned template is used. If there is none, or it has no
                // details, the user confirms but nothing is deleted or added.
                var defAcc = BelteTixMain.rClient.GetDefaultAccTypeTemplates(Convert.ToInt32(lookUpEdit2.EditValue)).FirstOrDefault();
                if(defAcc != null && defAcc.DefaultAccTypeDetails.Any())
                {
                    List<int> selected = gridView1.GetSelectedRows().ToList<int>();
                    List<int> deleteList = new List<int>();
                    bool deleteFailed = false;
                    AccommodationType uData = new AccommodationType();
                    foreach (int dr0 in selected)
                    { 
                        // Each selected row handle is deleted on the server by RecId before it is
                        // touched locally.
                        uData = (AccommodationType)gridView1.GetRow(dr0);
                        var oldState = uData.State;
                        uData.State = State.deleted;

                        BelteTix.Framework.returnMessage gettir = BelteTixMain.rClient.DeleteAccommodationById(uData.RecId);
                        if (gettir.ErrorType == ErrorType.NoneError)
                        {
                            // The local index is looked up by the RecId the server returns, and
                            // only that RecId is kept for removal.
                            int indx = ORoomType.AccommodationTypes.FindIndex(p => p.RecId == gettir.RecId);
                            if (indx >= 0)
                            {
                                deleteList.Add(ORoomType.AccommodationTypes[indx].RecId);
                            }
                        }
                        else
                        {
                            // On failure the row keeps its old state and is unselected, so
                            // DeleteSelectedRows below leaves it in the grid.
                            uData.State = oldState;
                            gridView1.UnselectRow(dr0);
                            deleteFailed = true;
                        }

                    }
                    // Removal runs after all server calls, and each index is looked up again by
                    // RecId, so earlier removals that shift positions do no harm.
                    foreach (var dr0 in deleteList)
                    {
                        int indx = ORoomType.AccommodationTypes.FindIndex(p => p.RecId == dr0);
                        if (indx >= 0)
                        {
                            ORoomType.AccommodationTypes.RemoveAt(indx);
                        }
                    }

                    // Only rows still selected go, which are those whose server delete succeeded.
                    gridView1.DeleteSelectedRows();
                    gridControl1.RefreshDataSource();
                    foreach (Form item in Application.OpenForms)
                    {
                        if(item.GetType()==typeof(ContractEdit))
                        {
                            ((ContractEdit)item).refreshContract();
                            ((ContractEdit)item).BandRefresh(oRoomType.RecId);
                        }
                    }
                    // If any delete failed, the defaults are not added, so old and new types are
                    // never mixed.
                    if (deleteFailed) return;
                    // The flag stays set while the rows are added and is cleared after focus
                    // returns to the first row.
                    stopInitNewRow = true;
                    foreach (var d in defAcc.DefaultAccTypeDetails)
                    { 
                        // AddNewRow focuses the new row, which is why GetFocusedRow then returns
                        // the object to fill.
                        gridView1.AddNewRow();
                        AccommodationType newData =(AccommodationType)gridView1.GetFocusedRow();
                        if (newData != null)
                        {
                            // Each template detail becomes a new unsaved row with RecId 0, a zero
                            // Value, no prices and State.added, linked to oRoomType.
                            newData.RecId = 0;
                            newData.ChildInfo = "";
                            newData.Value = 0;
                            newData.Multiplier = d.Multiplier;
                            newData.Adult = d.Adult;
                            newData.Child = d.Child;
                            newData.Child1Begin = d.Child1Begin;
                            newData.Child1End = d.Child1End;
                            newData.Child1Percent = d.Child1Percent;
                            newData.Child2Begin = d.Child2Begin;
                            newData.Child2End = d.Child2End;
                            newData.Child2Percent = d.Child2Percent;
                            newData.Child3Begin = d.Child3Begin;
                            newData.Child3End = d.Child3End;
                            newData.Child3Percent = d.Child3Percent;
                            newData.Child4Begin = d.Child4Begin;
                            newData.Child4End = d.Child4End;
                            newData.Child4Percent = d.Child4Percent;
                            newData.Child5Begin = d.Child5Begin;
                            newData.Child5End = d.Child5End;
                            newData.Child5Percent = d.Child5Percent;
                            newData.Child6Begin = d.Child6Begin;
                            newData.Child6End = d.Child6End;
                            newData.Child6Percent = d.Child6Percent;
                            newData.State = State.added;
                            newData.ContractRoomPrices = new List<ContractRoomPrice>();
                            newData.ContractRoomTypeId = oRoomType.RecId;
                            newData.ContractRoomType = oRoomType;
                            // newAcc ends up holding the last row added.
                            newAcc = newData;
                        }
                    }
                    gridView1.MoveFirst();
                    stopInitNewRow = false;
                }

            }
        }
        private void tutarEk_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts control keys such as Backspace, digits and '.', so a comma typed as a
            // decimal separator is rejected.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                // A second dot is rejected: with "12.5" in the box, typing '.' is blocked, while
                // "125" accepts it.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Filters keys by the same rules as tutarEk_KeyPress: digits, control keys and one '.'.
        /// </summary>
        private void yuzdeEk_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, then lets the
            // base form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
