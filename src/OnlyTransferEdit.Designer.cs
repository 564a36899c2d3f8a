using BelteTix;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using Renlator.Library;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraBars;


namespace BelteTix
{
    partial class OnlyTransferEdit
    {
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            popupExtraService.Hide();

            this.bindingSourceExtraService.EndEdit();
            OnlyTransferCustomer rTrans = (OnlyTransferCustomer)gridView4.GetFocusedRow();
        }

        private void gridView11_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            OnlyTransferExtraService row = (OnlyTransferExtraService)gridView11.GetRow(e.RowHandle);
            if (row != null)
            {
                row.State = State.Create;
                row.OnlyTransferCustomerId = Convert.ToInt32(gridView4.GetFocusedRowCellValue(colRecId1));
                row.ArrDep = 0;
                row.Deleted = false;
            }
        }

        private void gridView11_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            OnlyTransferExtraService row = (OnlyTransferExtraService)gridView11.GetRow(e.RowHandle);
            if (row != null)
            {
                if (row.State != State.Create) row.State = State.Update;
            }
        }
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }

}
