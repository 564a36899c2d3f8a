/*
 * Validates and deletes rows in three code-mapping grids on the ticket integration form, and sends
 * the save command to a routine chosen by import mode. Each ValidateRow handler reads two cells
 * from the row being committed, puts a column error on each empty one and rejects the row; the
 * InvalidRowException handler then shows the collected text in a message box. Each delete button
 * takes the focused Deffination in its grid and asks for confirmation. It marks the row Deleted,
 * and for a row with a positive RecId it sends the deletion to the remote client before removing
 * the row from the local list. After any removal the binding source is pointed at the list again
 * and the grid is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class TicketIntegration : Form
    {
        private void gridView2_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // The text is reset here and both checks add to it, so when both cells are empty
            // ErrorText is "Kod Seçiniz...\r\nTanım Seçiniz...\r\n" and the second column's error
            // shows both lines.
            e.ErrorText = "";
            // Errors from an earlier failed attempt would stay on screen after the cells were
            // filled if they were not cleared first.
            this.gridView2.ClearColumnErrors();
            // Convert.ToString gives an empty string for a null or DBNull cell, so IsNullOrEmpty
            // catches a missing value; a value of only spaces still passes.
            string localCodeField = Convert.ToString(gridView2.GetRowCellValue(e.RowHandle, colCode));
            string localNameField = Convert.ToString(gridView2.GetRowCellValue(e.RowHandle, colCrossCode));

            if (string.IsNullOrEmpty(localCodeField ))
            {
                e.ErrorText = e.ErrorText + "Kod Seçiniz...\r\n" ;
                this.gridView2.SetColumnError(this.colCode, e.ErrorText);
                // Setting Valid to false keeps the row in edit mode and makes the grid raise
                // InvalidRowException with this ErrorText.
                e.Valid = false;
            }
            if (string.IsNullOrEmpty(localNameField))
            {
                e.ErrorText = e.ErrorText + "Tanım Seçiniz...\r\n";
                this.gridView2.SetColumnError(this.colCrossCode, e.ErrorText);
                e.Valid = false;
            }
        }

        private void gridView3_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            this.gridView3.ClearColumnErrors();
            // Same two checks as the gridView2 handler, applied to gridColumn2 (code) and
            // gridColumn3 (cross code).
            string localCodeField = Convert.ToString(gridView3.GetRowCellValue(e.RowHandle, gridColumn2));
            string localNameField = Convert.ToString(gridView3.GetRowCellValue(e.RowHandle, gridColumn3));

            if (string.IsNullOrEmpty(localCodeField))
            {
                e.ErrorText = e.ErrorText + "Kod Seçiniz...\r\n";
                this.gridView3.SetColumnError(this.gridColumn2, e.ErrorText);
                e.Valid = false;
            }
            if (string.IsNullOrEmpty(localNameField))
            {
                e.ErrorText = e.ErrorText + "Tanım Seçiniz...\r\n";
                this.gridView3.SetColumnError(this.gridColumn3, e.ErrorText);
                e.Valid = false;
            }
        }

        /// <summary>
        /// Ignores sender and always reads and marks gridView3, using only the row handle from e,
        /// so it matches gridView3_ValidateRow only when gridView3 raises the event.
        /// </summary>
        private void ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            this.gridView3.ClearColumnErrors();
            string localCodeField = Convert.ToString(gridView3.GetRowCellValue(e.RowHandle, gridColumn2));
            string localNameField = Convert.ToString(gridView3.GetRowCellValue(e.RowHandle, gridColumn3));

            if (string.IsNullOrEmpty(localCodeField))
            {
                e.ErrorText = e.ErrorText + "Kod Seçiniz...\r\n";
                this.gridView3.SetColumnError(this.gridColumn2, e.ErrorText);
                e.Valid = false;
            }
            if (string.IsNullOrEmpty(localNameField))
            {
                e.ErrorText = e.ErrorText + "Tanım Seçiniz...\r\n";
                this.gridView3.SetColumnError(this.gridColumn3, e.ErrorText);
                e.Valid = false;
            }
        }

        private void gridView4_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            this.gridView4.ClearColumnErrors();
            // Same two checks again for gridView4, on gridColumn6 and gridColumn7.
            string localCodeField = Convert.ToString(gridView4.GetRowCellValue(e.RowHandle, gridColumn6));
            string localNameField = Convert.ToString(gridView4.GetRowCellValue(e.RowHandle, gridColumn7));

            if (string.IsNullOrEmpty(localCodeField))
            {
                e.ErrorText = e.ErrorText + "Kod Seçiniz...\r\n";
                this.gridView4.SetColumnError(this.gridColumn6, e.ErrorText);
                e.Valid = false;
            }
            if (string.IsNullOrEmpty(localNameField))
            {
                e.ErrorText = e.ErrorText + "Tanım Seçiniz...\r\n";
                this.gridView4.SetColumnError(this.gridColumn7, e.ErrorText);
                e.Valid = false;
            }
        }

        private void gridView3_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction replaces the grid's own error reaction, so this message box is the only
            // feedback and the row stays open for correction.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void simpleButton2_Click_1(object sender, EventArgs e)
        {

            // GetFocusedRow gives null when no data row is focused, and then nothing happens; a
            // focused object of another type would make the cast throw.
            Deffination DefRow = (Deffination)gridView2.GetFocusedRow();

            if (DefRow != null)
            {

                // Answering No returns before any state change, so a cancelled delete leaves the
                // row exactly as it was.
                if(XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name,"Silinecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name,"Dikkat!!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                // State is set before the branch so that the object sent to the server carries
                // Deleted.
                DefRow.State = State.Deleted; 
                
                // A positive RecId means the mapping is already stored on the server; zero or less
                // means it exists only in the local list.
                if (DefRow.RecId > 0)
                {
  
                    // Code and CrossCode are copied into RegionCode and RegionCrossCode; the three
                    // delete handlers fill the same fields whichever grid the row comes from.
                    WebTicketCross oWebTicket = new WebTicketCross();

                    oWebTicket.RegionCode = DefRow.Code;
                    oWebTicket.RegionCrossCode = DefRow.CrossCode;
                    oWebTicket.State = DefRow.State;
                    oWebTicket.RecId = DefRow.RecId;
                    oWebTicket.OperatorId = DefRow.OperatorId;

                    returnMessage oReturn = BelteTixMain.rClient.UpdateWebTicketCross(oWebTicket);

                    // Any result other than ErrorType.None shows the server message and returns
                    // before the local removal, so the row stays listed.
                    if (oReturn.ErrorType != ErrorType.None)
                    {
                        MessageBox.Show(oReturn.Message);
                        return;
                    }
                    // The row is found by RecId, not by reference; FindIndex returns -1 when
                    // nothing matches, and RemoveAt(-1) would then throw, so the row must still be
                    // in HotelDefination.
                    HotelDefination.RemoveAt(HotelDefination.FindIndex(c => c.RecId == DefRow.RecId));
                    // Assigning the list again and calling RefreshDataSource makes the grid read
                    // the shortened list and drop the deleted row.
                    OtelCrossbindingSource.DataSource = HotelDefination;
                    gridControl2.RefreshDataSource();
                    
                }
                else
                {
                    // A row never saved needs no server call and is removed by object reference.
                    HotelDefination.Remove(DefRow);

                    OtelCrossbindingSource.DataSource = HotelDefination;
                    gridControl2.RefreshDataSource();
                }
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Same confirm, mark and delete flow as the hotel button, applied to gridView3,
            // TourDefination and gridControl3.
            Deffination DefRow = (Deffination)gridView3.GetFocusedRow();

            if (DefRow != null)
            {

                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Silinecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat!!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                DefRow.State = State.Deleted;

                if (DefRow.RecId > 0)
                {

                    WebTicketCross oWebTicket = new WebTicketCross();

                    oWebTicket.RegionCode = DefRow.Code;
                    oWebTicket.RegionCrossCode = DefRow.CrossCode;
                    oWebTicket.State = DefRow.State;
                    oWebTicket.RecId = DefRow.RecId;
                    oWebTicket.OperatorId = DefRow.OperatorId;

                    returnMessage oReturn = BelteTixMain.rClient.UpdateWebTicketCross(oWebTicket);

                    if (oReturn.ErrorType != ErrorType.None)
                    {
                        MessageBox.Show(oReturn.Message);
                        return;
                    }

                    TourDefination.RemoveAt(TourDefination.FindIndex(c => c.RecId == DefRow.RecId));

                    TourCrossbindingSource.DataSource = TourDefination;
                    gridControl3.RefreshDataSource();
                }
                else
                {
                    TourDefination.Remove(DefRow);

                    TourCrossbindingSource.DataSource = TourDefination;
                    gridControl3.RefreshDataSource();
                }
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // Same flow once more for gridView4, RegionDefination and gridControl4, bound through
            // TransferCrossbindingSource.
            Deffination DefRow = (Deffination)gridView4.GetFocusedRow();

            if (DefRow != null)
            {

                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Silinecek Onaylıyor Musunuz?"),BelteTixMain.kelimeKontrol(this.Name, "Dikkat!!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                DefRow.State = State.Deleted;

                if (DefRow.RecId > 0)
                {

                    WebTicketCross oWebTicket = new WebTicketCross();

                    oWebTicket.RegionCode = DefRow.Code;
                    oWebTicket.RegionCrossCode = DefRow.CrossCode;
                    oWebTicket.State = DefRow.State;
                    oWebTicket.RecId = DefRow.RecId;
                    oWebTicket.OperatorId = DefRow.OperatorId;

                    returnMessage oReturn = BelteTixMain.rClient.UpdateWebTicketCross(oWebTicket);

                    if (oReturn.ErrorType != ErrorType.None)
                    {
                        MessageBox.Show(oReturn.Message);
                        return;
                    }
                    RegionDefination.RemoveAt(RegionDefination.FindIndex(c => c.RecId == DefRow.RecId));

                    TransferCrossbindingSource.DataSource = RegionDefination;
                    gridControl4.RefreshDataSource();
                }
                else
                {
                    RegionDefination.Remove(DefRow);

                    TransferCrossbindingSource.DataSource = RegionDefination;
                    gridControl4.RefreshDataSource();

                }
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ImportType 0 saves through SaveTicket and 1 through SaveOnlyTransfer; any other
            // value saves nothing.
            if (ImportType == 0)
                SaveTicket();
            if (ImportType == 1)
                SaveOnlyTransfer();

        }

    }
}
