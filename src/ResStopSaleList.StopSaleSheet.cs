/*
 * Builds and drives the stop-sale list screen's exports and grid behaviour: one method lays out a
 * titled, filtered, frozen-header Excel sheet from a list of export rows, another fills a fresh
 * Excel workbook straight from StopSaleList, and toolbar items export the grid to xls, doc or pdf.
 * Grid events supply display text for unbound columns, colour rows by their free-sale and active
 * flags, and focus the right-clicked row before the popup menu opens, so the copy and cancel
 * handlers act on that row. Cancelling re-reads the record from BelteTixMain.rClient, marks it
 * Active = 1 (shown as "Pasif") and reloads the list through Yenile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class ResStopSaleList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Writes oList into the application's active sheet and returns it. Row 1 holds the
        /// stopNumber cell and a merged D1:G1 title, row 2 holds fourteen headers, and data fills
        /// rows 3 to oList.Count + 2. For example, 5 items give Rows = 7, so A2:N7 gets black
        /// borders and filter buttons, and data lands in A3:N7. The sheet is renamed to sheetName,
        /// so sheetName must be a valid and unused Excel sheet name.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet AddBook(Microsoft.Office.Interop.Excel.Application App, string sheetName, List<ExportStopSale> oList, string stopNumber)
        {
            Microsoft.Office.Interop.Excel.Worksheet workSheet = (Microsoft.Office.Interop.Excel.Worksheet)App.ActiveSheet;
            // White borders on every cell, so only the A2:N block, recoloured black below, shows
            // visible grid lines.
            workSheet.Cells.Borders.Color = System.Drawing.Color.White;
            int Rows = oList.Count() + 2;
            var range = workSheet.Range["A2", "N" + Rows.ToString()];
            range.Borders.Color = System.Drawing.Color.Black;
            // Puts filter drop-downs on the header row, with no criteria set, so no rows are
            // hidden.
            range.AutoFilter(1,
                            Type.Missing,
                            Microsoft.Office.Interop.Excel.XlAutoFilterOperator.xlAnd,
                            Type.Missing,
                            true);
            // Header columns A to N, one for each of the 14 fields written per row; the loop below
            // makes each header cell bold.
            char[] c = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N' };
            var Rng = workSheet.Rows[3, System.Type.Missing];
            Rng.Activate(); // Alttaki fonksiyon hata ürettiği için eklendi
            Rng.Select(); // Alttaki fonksiyon döküman tüm sayfada satırları donduruyor
            Rng.Application.ActiveWindow.FreezePanes = true; // Satırları dondurmak için bunu da eklemek gerekiyor
            var tRange = workSheet.Range["D1", "G1"];
            // This is to center align  
            tRange.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            // This is to vertically center align  
            tRange.Style.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            workSheet.Cells[1, 1] = stopNumber;
            workSheet.Range["A1", System.Type.Missing].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            workSheet.Range["A1", System.Type.Missing].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            workSheet.Range["A1", System.Type.Missing].Font.Size = 16;
            workSheet.Range["A1", System.Type.Missing].Font.Bold = true;

            // Title is the sheet name plus today's date in the short date format of the current
            // culture.
            workSheet.Cells[1, 4] = string.Format("{0} {1}", sheetName, DateTime.Today.ToShortDateString());
            workSheet.Range["D1", System.Type.Missing].WrapText = true;
            tRange.MergeCells = true;
            tRange.Font.Bold = true;
            tRange.Font.Size = 26;
            // Sets columns D to G to width 60 and row 1 to height 74. E, F and G are set back to
            // 12 below, so only D keeps width 60, which is why D is missing from the width list.
            tRange.ColumnWidth = 60;
            tRange.RowHeight = 74;
            // Centres every cell on the sheet. The hotel and room-type data columns are set back
            // to left alignment after the values are written.
            workSheet.Cells.Style.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            workSheet.Name = sheetName;
            foreach (var Chr in c)
            {
                workSheet.Range[String.Format("{0}2", Chr), System.Type.Missing].Font.Bold = true;
            }
            workSheet.Range["A2", System.Type.Missing].ColumnWidth = 32;
            workSheet.Range["B2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["C2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["E2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["F2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["G2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["H2", System.Type.Missing].ColumnWidth = 20;
            workSheet.Range["I2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["J2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["K2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["L2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["M2", System.Type.Missing].ColumnWidth = 12;
            workSheet.Range["N2", System.Type.Missing].ColumnWidth = 12;

            workSheet.Cells[2, 1] = "HOTEL";
            workSheet.Cells[2, 2] = "REGION";
            workSheet.Cells[2, 3] = "ROOM";
            workSheet.Cells[2, 4] = "ROOM TYPE";
            workSheet.Cells[2, 5] = "FROM";
            workSheet.Cells[2, 6] = "TO";
            workSheet.Cells[2, 7] = "RECORD";
            workSheet.Cells[2, 8] = "DESCRIPTION";
            workSheet.Cells[2, 9] = "STATE";
            workSheet.Cells[2, 10] = "TYPE";
            workSheet.Cells[2, 11] = "ISCHECKIN";
            workSheet.Cells[2, 12] = "MINSTAY";
            workSheet.Cells[2, 13] = "RECID";
            workSheet.Cells[2, 14] = "BOARD";

            // Buffer of oList.Count rows by 14 columns, written to Excel in a single assignment
            // instead of one call per cell. The field order must match the headers in row 2.
            var users = new object[oList.Count, 14];
            int col = 0;
            for (int i = 0; i < oList.Count; i++)
            {
                users[i, col] = oList[i].HotelName;
                col++;
                users[i, col] = oList[i].Region;
                col++;
                users[i, col] = oList[i].Room;
                col++;
                users[i, col] = oList[i].RoomType;
                col++;
                users[i, col] = oList[i].BeginDate;
                col++;
                users[i, col] = oList[i].EndDate;
                col++;
                users[i, col] = oList[i].DeclareDate;
                col++;
                users[i, col] = oList[i].Description;
                col++;
                users[i, col] = oList[i].State;
                col++;
                users[i, col] = oList[i].StopType;
                col++;
                users[i, col] = oList[i].IsCheckinStop ? "Yes" : "No";
                col++;
                users[i, col] = oList[i].MinStayDay;
                col++;
                users[i, col] = oList[i].RecId;
                col++;
                users[i, col] = oList[i].BoardRemark;
                // Resets the column index so the next item starts again in column A.
                col = 0;
            }
            // The target range is exactly Count rows by 14 columns, so its size matches the users
            // array.
            Microsoft.Office.Interop.Excel.Range range2 = workSheet.Range["A3", "N" + Rows.ToString()];
            range2.Value = users;
            workSheet.Range["A3", "A" + Rows.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft; // A sütünündaki Hotelların sol dayalı olması için
            workSheet.Range["D3", "D" + Rows.ToString()].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            return workSheet;
        }

        private async void simpleButton32_Click(object sender, EventArgs e)
        {
            // Closes the popup and re-enables the grid before the Excel file is prepared.
            popupContainerControl1.Hide();
            gridControl1.Enabled = true;
            ExcelDosyaHazirla();
        }

        private void simpleButton31_Click(object sender, EventArgs e)
        {
            // Closes the popup and re-enables the grid without exporting.
            popupContainerControl1.Hide();
            gridControl1.Enabled = true;
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copies the focused stop sale. A non-empty string from SecControl is a refusal
            // message, shown localized instead of opening the editor.
            var row = gridView1.GetFocusedRow() as StopSaleInfo;
            var sec = "";

            if (row != null)
            {
                sec = BelteTixMain.SecControl(formName, row.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (sec.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, sec, false), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK,
                   MessageBoxIcon.Hand);
                }
                else
                {
                    ResStopSaleEdit ikd = new ResStopSaleEdit();
                    // Opens ResStopSaleEdit in Kopyala mode for the row's RecId, with this form
                    // passed as its owner.
                    ikd.Show(islemTipi.Kopyala, row.RecId, this);
                }
            }
        }

        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("xls", gridControl1);
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("doc", gridControl1);
        }

        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("pdf", gridControl1);
        }

        /// <summary>
        /// Supplies text for unbound columns only while the cell has no value yet.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == this.colRecordSource)
            {
                if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
                {
                    if (e.Row != null)
                    {
                        StopSaleInfo row = (StopSaleInfo)e.Row;
                        // RecordSource 1 shows "Web Online" and 0 shows "Normal". Any other value
                        // leaves the cell empty.
                        if (row.RecordSource == 1)
                        {
                            e.Value = "Web Online";
                        }

                        if (row.RecordSource == 0)
                        {
                            e.Value = "Normal";
                        }
                    }
                }
            }

            if (e.Column == this.unColRoomRemark)
            {
                if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
                {
                    string code = "";
                    var row = (StopSaleInfo)e.Row;
                    if (row != null)
                    {
                        if (string.IsNullOrEmpty(row.RoomRemark) == false)
                        {
                            // RoomRemark holds comma-separated room-type codes. Each code is
                            // looked up in BelteTixMain.RoomTypeList, and the Remark texts of the
                            // matches are joined with commas. For example, "A,B" with remarks X
                            // and Y gives "X,Y". Codes with no match are skipped.
                            string[] spt = row.RoomRemark.Split(',');
                            for (int i = 0; i < spt.Count(); i++)
                            {
                                var result = BelteTixMain.RoomTypeList.FirstOrDefault(c => c.Code == spt[i].ToString());
                                if (result != null)
                                    code += result.Remark + ",";
                            }
                        }
                    }
                        // Removes the trailing comma left by the loop. An empty or missing
                        // RoomRemark yields an empty string.
                        e.Value = code.TrimEnd(',');
                   
                }
            }
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView1 = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView1 == null) return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView1.CalcHitInfo(new Point(e.X, e.Y));
            // On a right-click inside a row, that row is focused first, so the popup menu handlers
            // read it through GetFocusedRow.
            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                gridView1.FocusedRowHandle = info.RowHandle;
                popupMenu1.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Cancels the focused stop sale after a Yes answer: the record is fetched again by RecId,
        /// flagged Active = 1 and saved with State.Update.
        /// </summary>
        private void btnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var row = gridView1.GetFocusedRow() as StopSaleInfo;
            if (row == null) return;

            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, ("Seçili StopSale ler iptal edilecektir devam edilsin mi?")), BelteTixMain.kelimeKontrol(Name, ("Dikkat")), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ResStopSale InsertData = BelteTixMain.rClient.GetStopSale(row.RecId);
                if (InsertData != null)
                {
                    InsertData.Active = 1;
                    InsertData.State = State.Update;
                    returnMessage ReturnMessage = BelteTixMain.rClient.UpdateStopSale(InsertData);
                    // A Business error shows the server message and leaves the grid unchanged. Any
                    // other result reloads the list.
                    if (ReturnMessage.ErrorType == BelteTix.Framework.errorTypes.Business)
                    {
                        MessageBox.Show(ReturnMessage.Message.ToString());
                    }
                    else
                    {
                        Yenile();
                    }
                }
            }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var row = gridView1.GetRow(e.RowHandle) as StopSaleInfo;
            if (row != null)
            {
                // The Active check runs second, so a row that is both free sale and Active = 1 is
                // drawn OrangeRed.
                if (row.IsFreeSale == 1)
                    e.Appearance.BackColor = Color.YellowGreen;
                if (row.Active == 1)
                    e.Appearance.BackColor = Color.OrangeRed;

                // The Active column shows "Pasif" for 1 and "Güncel" for any other value.
                if (e.Column == this.colActive)
                {
                    if (row.Active == 1)
                    {
                        e.DisplayText = "Pasif";
                    }
                    else
                    {
                        e.DisplayText = "Güncel";
                    }
                }
            }
        }

        /// <summary>
        /// Builds a separate workbook straight from StopSaleList: the first record's begin date in
        /// E2, a title in E3, headers in A5:J5 and one data row per record from row 6. Nothing
        /// happens if Excel is not installed (a warning is shown) or if the list is empty.
        /// </summary>
        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ExportExcelTool.IsExcelInstall() == false)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, ("Bilgisayarınız da Excel Yüklü Değil")), BelteTixMain.kelimeKontrol(Name, ("Dikkat")), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                if (StopSaleList.Count > 0)
                {
                    Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application() as Microsoft.Office.Interop.Excel.Application;
                    // Excel is made visible and the workbook is never saved or closed here, so it
                    // stays open for the user.
                    oXL.Visible = true;
                    Microsoft.Office.Interop.Excel._Workbook oWB = oXL.Workbooks.Add(true);
                    Microsoft.Office.Interop.Excel._Worksheet oSheet = oXL.ActiveSheet as Microsoft.Office.Interop.Excel._Worksheet;
                    Microsoft.Office.Interop.Excel.Range range = oSheet.Range["E2", "E2"];
                    // The date in E2 comes only from the first list entry's BeginDate.
                    ExportExcelTool.SetColums(Convert.ToDateTime(StopSaleList[0].BeginDate).ToShortDateString(), range, false, 18, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 30);

                    range = oSheet.Range["E3", "E3"];
                    ExportExcelTool.SetColums("STOP SALE LIST", range, false, 18, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 30);

                    // Buffer of Count rows by 10 columns, matching the header cells A5 to J5.
                    var users = new object[(StopSaleList.Count()), 10];
                    range = oSheet.Range["A5", "A5"];
                    ExportExcelTool.SetColums("Hotel", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["B5", "B5"];
                    ExportExcelTool.SetColums("Operator", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["C5", "C5"];
                    ExportExcelTool.SetColums("Region", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["D5", "D5"];
                    ExportExcelTool.SetColums("Room", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["E5", "E5"];
                    ExportExcelTool.SetColums("Type", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["F5", "F5"];
                    ExportExcelTool.SetColums("Board", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["G5", "G5"];
                    ExportExcelTool.SetColums("From", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["H5", "H5"];
                    ExportExcelTool.SetColums("To", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["I5", "I5"];
                    ExportExcelTool.SetColums("Record Date", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    range = oSheet.Range["J5", "J5"];
                    ExportExcelTool.SetColums("Note", range, false, 8, true, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10);
                    for (int i = 0; i < StopSaleList.Count(); i++)
                    {
                        var otel = BelteTixMain.hotelList.FirstOrDefault(c => c.RecId == StopSaleList[i].HotelId);
                        // Uses otel found above; a missing hotel leaves the hotel and region
                        // cells empty.
                        users[i, 0] = otel != null ? otel.HotelName : "";
                        users[i, 1] = StopSaleList[i].OperatorRemark;
                        var trf = BelteTixMain.regionList.FirstOrDefault(c => c.RecId == StopSaleList[i].TraficRegionId);
                        // Region is the hotel's first subregion. If no subregion matches, the
                        // region cell is left empty.
                        var bolge = otel == null ? null : BelteTixMain.SubregionList.FirstOrDefault(c => c.RecId == otel.SubRegionId1);
                        users[i, 2] = bolge != null ? bolge.Remark : "";
                        // Null room texts become empty strings, and every "All" in them is
                        // replaced with "<All>".
                        users[i, 3] = (StopSaleList[i].Rooms ?? "").Replace("All", "<All>");
                        users[i, 4] = (StopSaleList[i].RoomRemark ?? "").Replace("All", "<All>");
                        // The Board column is always written empty.
                        users[i, 5] = "";
                        // Begin, end and save dates go through Convert.ToDateTime and are written
                        // as short date strings.
                        users[i, 6] = Convert.ToDateTime(StopSaleList[i].BeginDate).ToShortDateString();
                        users[i, 7] = Convert.ToDateTime(StopSaleList[i].EndDate).ToShortDateString();
                        users[i, 8] = Convert.ToDateTime(StopSaleList[i].SaveDate).ToShortDateString();
                        users[i, 9] = StopSaleList[i].Remark;
                    }
                    Microsoft.Office.Interop.Excel.Range c3 = oSheet.Cells[6, 1];
                    // Ends at row 5 + Count, the last data row (5 records fill rows 6 to 10).
                    Microsoft.Office.Interop.Excel.Range c4 = oSheet.Cells[5 + StopSaleList.Count(), 10];
                    Microsoft.Office.Interop.Excel.Range range2 = oSheet.Range[c3, c4];
                    range2.Font.Bold = false;
                    range2.Font.Size = 8;
                    range2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range2.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range2.ColumnWidth = 10;
                    range2.Borders.Color = System.Drawing.Color.Black;
                    range2.Font.Color = System.Drawing.Color.Black;
                    // Writes the whole buffer in one assignment. The range runs from row 6 to row
                    // 5 + Count across columns A to J, so its size matches users.
                    range2.Value2 = users;
                }
            }
        }

        private void btnExcelImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the integration form modally, blocking this form until it closes.
            StopSaleIntegration frmIntegration = new StopSaleIntegration();
            frmIntegration.ShowDialog();
        }

        private void ResStopSaleList_Load(object sender, EventArgs e)
        {
            // Replaces each check-combo item's description with its localized text before the grid
            // layout is loaded.
            for (int i = 0; i < checkedComboBoxEdit2.Properties.Items.Count; i++)
            {
                checkedComboBoxEdit2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, checkedComboBoxEdit2.Properties.Items[i].Description);
            }

            // Loads the saved grid layout for this form, then localizes the form's own texts.
            BelteTixMain.loadGrid(this.Name, gridControl1);
            this.localize(false, Name);
        }
    }
}
