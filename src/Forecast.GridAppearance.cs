/*
 * Drives the look and output of the forecast grid gridView1 on foreCastGridControl. A custom-draw
 * handler colours cells and formats percentages from each row's RowType and AccRemark values. A
 * cell-merge handler joins vertically adjacent cells that share a key such as Id, AccId or
 * ContractId. Toolbar handlers open a print preview or send a format to Export2AnyDocument, which
 * writes a timestamped file to the temp folder and opens it. The Load and Shown handlers fill
 * option controls and binding sources and pass captions through BelteTixMain.kelimeKontrol.
 */
#region Using Directives

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;

#endregion //  Using Directives

namespace BelteTix
{
    public partial class Forecast : DevExpress.XtraEditors.XtraForm
    {
        #region Variables

        #endregion // Variables

        #region Methods

        /// <summary>
        /// Runs for each cell as the grid paints it. Later rules overwrite earlier ones on the same
        /// appearance property, so a row whose AccRemark is Toplam ends up gray even where the Date
        /// rule had set orange.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "RowType")
            {
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
            }
            if (e.Column.FieldName == "Remark" || e.Column.FieldName == "AccRemark" || e.Column.FieldName == "Toplam" || e.Column.FieldName == "Yuzde")
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            // Yuzde text gets a percent sign only for RowType 1 or 3. For example, a cell value of
            // " 12.5 " with RowType 3 shows as %12.5, while RowType 2 shows nothing.
            // Convert.ToInt32 turns a null RowType into 0, which also blanks the cell.
            if (e.Column.FieldName == "Yuzde")
            {
                var dResult = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "RowType"));
                if (dResult == 1)
                {
                    e.DisplayText = "%" + e.CellValue.ToString().Trim();
                }
                else if (dResult == 3)
                {
                    e.DisplayText = "%" + e.CellValue.ToString().Trim();
                }
                else
                {
                    e.DisplayText = "";
                }
            }

            // Every column whose field name begins with Date is checked. In RowType 2 rows a value
            // below zero, such as -3, gets an orange background, while zero and above keep the
            // default.
            if (e.Column.FieldName.StartsWith("Date"))
            {
                int dResult = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "RowType"));
                if (dResult == 2)
                {
                    if (Convert.ToInt32(e.CellValue) < 0)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Orange;
                    }
                }
            }
            // Runs for every column, so a Toplam row is shaded gray across its whole width. The
            // comparison is exact and case-sensitive.
            string dResult2 = gridView1.GetRowCellValue(e.RowHandle, "AccRemark").ToString();
            if (dResult2 == "Toplam")
            {
                e.Appearance.BackColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Columns outside the list below never merge: Handled is set true while Merge keeps its
        /// false default, which stops the grid's own comparison.
        /// </summary>
        private void gridView1_CellMerge(object sender, CellMergeEventArgs e)
        {
            // In listed columns, cells merge when their key matches after trimming. When it does
            // not match, Handled stays false and the grid's default value comparison decides,
            // except in Remark, Code2 and Code, which then stay split.
            if (e.Column.FieldName != "Code" && e.Column.FieldName != "Code2" && e.Column.FieldName != "Remark" && e.Column.FieldName != "AccRemark" && e.Column.FieldName != "Contract"
                && e.Column.FieldName != "Operator" && e.Column.FieldName != "Region" && e.Column.FieldName != "SubRegion" && e.Column.FieldName != "MainRegion")
                e.Handled = true;
            else if (e.Column.FieldName == "Remark")
            {
                // Handled is set before the Id test, so unequal Ids leave Merge false and the
                // Remark cells split even when their texts match. Code2 and Code below follow the
                // same rule.
                e.Handled = true;
                if (gridView1.GetRowCellValue(e.RowHandle1, "Id").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "Id").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == "Code2")
            {
                e.Handled = true;
                if (gridView1.GetRowCellValue(e.RowHandle1, "Id").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "Id").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == "Code")
            {
                e.Handled = true;
                if (gridView1.GetRowCellValue(e.RowHandle1, "Id").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "Id").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == "Region")
            {
                if (gridView1.GetRowCellValue(e.RowHandle1, "Region").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "Region").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == "SubRegion")
            {
                if (gridView1.GetRowCellValue(e.RowHandle1, "SubRegion").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "SubRegion").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == "MainRegion")
            {
                if (gridView1.GetRowCellValue(e.RowHandle1, "MainRegion").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "MainRegion").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == "AccRemark")
            {
                // AccRemark cells merge on AccId rather than their shown text. Two rows with the
                // same remark but different AccId values are left to the default comparison.
                if (gridView1.GetRowCellValue(e.RowHandle1, "AccId").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "AccId").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == "Contract")
            {
                // Contract likewise merges on ContractId rather than on its displayed value.
                if (gridView1.GetRowCellValue(e.RowHandle1, "ContractId").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "ContractId").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == "Operator")
            {
                if (gridView1.GetRowCellValue(e.RowHandle1, "Operator").ToString().Trim() == gridView1.GetRowCellValue(e.RowHandle2, "Operator").ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Opens the grid control's print preview of the current view.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreCastGridControl.ShowPrintPreview();
        }

        /// <summary>
        /// Exports in the older Excel format. The xlsx, doc and pdf buttons below call the same
        /// method with their own extension.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("xls");
        }

        /// <summary>
        /// Docum is both the file extension and the format key. Only xls, xlsx, pdf and doc trigger
        /// an export.
        /// </summary>
        private void Export2AnyDocument(string Docum)
        {
            // The name is month, day, four-digit year, hour, minute and second, with every part
            // but the year padded to two digits, then a dot and Docum. This gives one distinct
            // name per second.
            string to = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + Docum;
            string from = Path.GetTempPath();
            from = from + to;

            string FileType = "";
            try
            {
                // These are separate checks rather than an else chain, but the keys differ, so at
                // most one export runs.
                if (Docum == "xls")
                {
                    foreCastGridControl.ExportToXls(from);
                    // FileType is set only after the export call returns. If the export throws,
                    // the error message starts without a type label.
                    FileType = "Excel Dosyası";
                }
                if (Docum == "xlsx")
                {
                    foreCastGridControl.ExportToXlsx(from);
                    FileType = "Excel Dosyası";
                }
                if (Docum == "pdf")
                {
                    foreCastGridControl.ExportToPdf(from);
                    FileType = "Pdf Dosyası";
                }
                if (Docum == "doc")
                {
                    // The doc choice writes HTML content into a file with a .doc extension.
                    foreCastGridControl.ExportToHtml(from);
                    FileType = "Word Dosyası";
                }
                //Export Bitti-----------

                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                // The exported file path itself is started with the Open verb, so the program
                // registered for that extension opens it.
                proc.StartInfo.FileName = from;
                proc.StartInfo.Verb = "Open";
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                proc.Start();
            }

            catch (Exception ex)
            {
                // Failures in both the export and the launch end up here and are shown in a
                // stop-icon box with the exception message.
                XtraMessageBox.Show(FileType + " Açılamadı. " + ex.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("xlsx");
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("doc");
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("pdf");
        }

        private void chGaranty_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads only when oList has items. With an empty list, changing the check box leaves
            // the grid as it is.
            if (oList.Any())
                LoadData(oList, fList);
        }

        private void Forecast_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
            rdDetail.Properties.Items.Clear();
            // The radio item values are 1 and 0. Their captions are kelimeKontrol's result for
            // this form's name and the given source text.
            rdDetail.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, BelteTixMain.kelimeKontrol(this.Name, "Otel Detaylı", false)));
            rdDetail.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, BelteTixMain.kelimeKontrol(this.Name, "Operatör Detaylı", false)));
            SeasonbindingSource.DataSource = BelteTixMain.SeasonList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            opsiyoncmbBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Tümü", false));
            opsiyoncmbBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Opsiyonlu", false));
            opsiyoncmbBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Opsiyonsuz", false));
            // Index 0 is the first item added, so the first option is selected at load.
            opsiyoncmbBox.SelectedIndex = 0;
            // The list is fetched once per load from rClient, kept in opFormGroupList and bound
            // through opFormGrpbindingSource.
            opFormGroupList = BelteTixMain.rClient.GetFormGroupList("Operatör");
            opFormGrpbindingSource.DataSource = opFormGroupList;

        }

        private void Forecast_Shown(object sender, EventArgs e)
        {
            // Each of these six captions is replaced by kelimeKontrol's result for its current
            // text. Other columns keep the captions they already have.
            gridColumn1.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn1.Caption, false);
            gridColumn2.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn2.Caption, false);
            gridColumn4.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn4.Caption, false);
            gridColumn5.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn5.Caption, false);
            gridColumn21.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn21.Caption, false);
            gridColumn22.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn22.Caption, false);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // during finalization. The base form is then disposed in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion  //  Methods
    }
}
