/*
 * Imports transport operation rows from an Excel sheet into gridView2 for review, then sends the
 * reviewed rows to the service one at a time. The import handler reads the first sheet through OLE
 * DB and trims it to a fixed twelve-column layout. It then appends five id columns, filled by
 * matching plates, transfer types, operators and route texts against BelteTixMain lists and
 * CrossDeffList[0], and shows panelControlhatalar. The user may delete rows, export them, or close
 * the panel, which drops the data source. The send handler depends on the column names set during
 * import and removes each row the service accepted, so only skipped or failed rows stay on screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using BelteTix.Data;
using System.Net.NetworkInformation;
using DevExpress.XtraBars;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.Win32;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Framework;

namespace BelteTix.Transport.TransportForms {
    public partial class TransportOperationList : DevExpress.XtraEditors.XtraForm { 

        /// <summary>
        /// Loads the chosen workbook into dt and binds dt to gridControl2. It then attaches lookup
        /// editors and fills the five id columns by matching. The fixed column indices below only
        /// line up if the sheet has the expected layout of at least 21 columns.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e) {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Stops before any dialog opens when ExportExcelTool reports that Excel is not
            // installed.
            if (ExportExcelTool.IsExcelInstall() == false) {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            OpenFileDialog _dialog = new OpenFileDialog();
            // The filter is built from description and pattern pairs, giving three choices: .xls,
            // .xlsx and .xlsm. DefaultExt is applied when the user types a name without an
            // extension.
            var fileFilter = string.Format(
              "{0}|{1}|{2}|{3}|{4}|{5}",
              "Excel Dosyasi(*.xls)",
              "*.xls",
              "2007 ve ustu (*.xlsx)",
              "*.xlsx",
              "Other (*.xlsm)",
              "*.xlsm"
            );
            _dialog.Filter = fileFilter;
            _dialog.Title = "Excel Dosyası Seç";
            _dialog.DefaultExt = "xlsx";
            DialogResult result = _dialog.ShowDialog();
            if (result == DialogResult.OK) {
                string FileName = _dialog.FileName;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                var excelapp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook oWB = excelapp.Workbooks.Open(_dialog.FileName, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);


                Microsoft.Office.Interop.Excel.Worksheet xlWorksheet = oWB.Worksheets[1];


                // With HDR set to Yes, the first sheet row supplies the column names, and data
                // starts on the second row.
                string HDR = @"Yes";


                string TABLE_NAME;

                // Uses the ACE provider when its class key is registered, and falls back to Jet
                // otherwise.
                RegistryKey OurKey = Registry.ClassesRoot.OpenSubKey("Microsoft.ACE.OLEDB.12.0");
                if (OurKey != null) 
                {
                    // IMEX=1 makes columns with mixed content read as text, so plates and codes
                    // are not dropped as null numbers.
                    TABLE_NAME = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + @";Extended Properties=""Excel 12.0;HDR=" + HDR + @";IMEX=1""";
                } 
                else 
                {
                    // Jet with Excel 8.0 reads only the older .xls format, so .xlsx files need the
                    // ACE branch.
                    TABLE_NAME = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + @";Extended Properties=""Excel 8.0;HDR=" + HDR + @";IMEX=0""";
                }


                var conn = new System.Data.OleDb.OleDbConnection(TABLE_NAME);
                try {
                    conn.Open();
                } catch {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Access Database Engine yüklü değil." + @"https://www.microsoft.com/en-us/download/details.aspx?id=13255");
                    excelapp.Quit();
                    return;
                }
                // The fourth restriction limits the schema rows to entries of type TABLE, which
                // are the sheets and named ranges.
                DataTable schemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });


                // Only the first listed table is read, and the schema must contain at least one
                // row. A name ending in an underscore is not queried, so dt stays without rows.
                DataRow schemaRow = schemaTable.Rows[0];
                string sheet = schemaRow["TABLE_NAME"].ToString();

                if (!sheet.EndsWith("_")) {
                    string query = "SELECT  * FROM [" + sheet + "]";
                    OleDbDataAdapter daexcel = new OleDbDataAdapter(query, conn);
                    // The locale is set before Fill so that the culture-dependent parsing of the
                    // filled values follows the current culture.
                    dt.Locale = System.Globalization.CultureInfo.CurrentCulture;
                    daexcel.Fill(dt);
                }
                conn.Close();


                //Kolonları düzenliyoruz...
                if (string.IsNullOrEmpty(dt.Rows[0][0].ToString())) {
                    dt.Columns.RemoveAt(0);
                }


                // Removal runs from the highest index downward so each removal leaves the lower
                // indices unchanged. For example, removing 20 before 15 keeps index 15 pointing at
                // the original sixteenth column. Nine columns go in total, which leaves indices 0
                // to 11.
                dt.Columns.RemoveAt(20);
                dt.Columns.RemoveAt(19);
                dt.Columns.RemoveAt(18);
                dt.Columns.RemoveAt(17);
                dt.Columns.RemoveAt(16);
                dt.Columns.RemoveAt(15);
                dt.Columns.RemoveAt(7);
                dt.Columns.RemoveAt(6);
                dt.Columns.RemoveAt(1);
                // Both Caption and ColumnName are set. The ColumnName values are the field names
                // that aktarbtn_Click later reads cells by.
                dt.Columns[0].Caption = "Tarih";
                dt.Columns[1].Caption = "Saat";
                dt.Columns[2].Caption = "Acenta";
                dt.Columns[3].Caption = "BuluşmaYeri";
                dt.Columns[4].Caption = "Güzergah";
                dt.Columns[5].Caption = "Rehber";
                dt.Columns[6].Caption = "Pax";
                dt.Columns[7].Caption = "AraçTipi";
                dt.Columns[8].Caption = "Plaka";
                dt.Columns[9].Caption = "Plaka2";
                dt.Columns[10].Caption = "İptal";
                dt.Columns[11].Caption = "Açıklama";
                dt.Columns[0].ColumnName = "Tarih";
                dt.Columns[1].ColumnName = "Saat";
                dt.Columns[2].ColumnName = "Acenta";
                dt.Columns[3].ColumnName = "BuluşmaYeri";
                dt.Columns[4].ColumnName = "Güzergah";
                dt.Columns[5].ColumnName = "Rehber";
                dt.Columns[6].ColumnName = "Pax";
                dt.Columns[7].ColumnName = "AraçTipi";
                dt.Columns[8].ColumnName = "Plaka";
                dt.Columns[9].ColumnName = "Plaka2";
                dt.Columns[10].ColumnName = "İptal";
                dt.Columns[11].ColumnName = "Açıklama";


                // These are added as string columns at positions 12 to 16. They hold the matched
                // ids as text, which later pass through Convert.ToInt32.
                dt.Columns.Add("SednaAraç");
                dt.Columns.Add("SednaAraçTipi");
                dt.Columns.Add("SednaAcenta");
                dt.Columns.Add("SednaAraç2");
                dt.Columns.Add("SednaGüzergah");

                // The binding comes first because the index-based gridView2.Columns calls below
                // need the view's columns to exist for all 17 positions.
                gridControl2.DataSource = dt;

                // Each lookup editor stores the RecId in the cell but shows a code from its list.
                // With NullText set to empty, an unmatched or empty cell shows as blank.
                RepositoryItemLookUpEdit lkessehir = new RepositoryItemLookUpEdit();
                lkessehir.DataSource = BelteTixMain.VehicleList;
                lkessehir.ValueMember = "RecId";
                lkessehir.DisplayMember = "Code";
                lkessehir.NullText = "";
                lkessehir.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                gridView2.Columns[12].ColumnEdit = lkessehir;

                RepositoryItemLookUpEdit lkessehir2 = new RepositoryItemLookUpEdit();
                lkessehir2.DataSource = BelteTixMain.VehicleTypeList;
                lkessehir2.ValueMember = "RecId";
                lkessehir2.DisplayMember = "VehicleCode";
                lkessehir2.NullText = "";
                lkessehir2.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                gridView2.Columns[13].ColumnEdit = lkessehir2;

                // The id columns are read-only because they are filled only by the matching loop
                // below.
                gridView2.Columns[12].OptionsColumn.AllowEdit = false;
                gridView2.Columns[13].OptionsColumn.AllowEdit = false;

                RepositoryItemLookUpEdit lkessehir3 = new RepositoryItemLookUpEdit();
                lkessehir3.DataSource = BelteTixMain.operatorList;
                lkessehir3.ValueMember = "RecId";
                lkessehir3.DisplayMember = "OperatorCode";
                lkessehir3.NullText = "";
                lkessehir3.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                gridView2.Columns[14].ColumnEdit = lkessehir3;
                gridView2.Columns[14].OptionsColumn.AllowEdit = false;

                // Column 4 (Güzergah) is locked as well, because its text is the key used to fill
                // SednaGüzergah.
                gridView2.Columns[4].OptionsColumn.AllowEdit = false;

                RepositoryItemLookUpEdit lkessehir4 = new RepositoryItemLookUpEdit();
                lkessehir4.DataSource = BelteTixMain.VehicleTypeList;
                lkessehir4.ValueMember = "RecId";
                lkessehir4.DisplayMember = "VehicleCode";
                lkessehir4.NullText = "";
                lkessehir4.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                gridView2.Columns[15].ColumnEdit = lkessehir4;
                gridView2.Columns[15].OptionsColumn.AllowEdit = false;

                RepositoryItemLookUpEdit lkessehir5 = new RepositoryItemLookUpEdit();
                lkessehir5.DataSource = BelteTixMain.RoutePlanningList;
                lkessehir5.ValueMember = "RecId";
                lkessehir5.DisplayMember = "Code";
                lkessehir5.NullText = "";
                lkessehir5.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                gridView2.Columns[16].ColumnEdit = lkessehir5;
                gridView2.Columns[16].OptionsColumn.AllowEdit = false;

                // Rebinding by index keeps each grid column tied to the dt column at the same
                // position.
                gridView2.Columns[0].FieldName = "Tarih";
                gridView2.Columns[1].FieldName = "Saat";
                gridView2.Columns[2].FieldName = "Acenta";
                gridView2.Columns[3].FieldName = "BuluşmaYeri";
                gridView2.Columns[4].FieldName = "Güzergah";
                gridView2.Columns[5].FieldName = "Rehber";
                gridView2.Columns[6].FieldName = "Pax";
                gridView2.Columns[7].FieldName = "AraçTipi";
                gridView2.Columns[8].FieldName = "Plaka";
                gridView2.Columns[9].FieldName = "Plaka2";
                gridView2.Columns[10].FieldName = "İptal";
                gridView2.Columns[11].FieldName = "Açıklama";
                gridView2.Columns[12].FieldName = "SednaAraç";
                gridView2.Columns[13].FieldName = "SednaAraçTipi";
                gridView2.Columns[14].FieldName = "SednaAcenta";
                gridView2.Columns[15].FieldName = "SednaAraç2";
                gridView2.Columns[16].FieldName = "SednaGüzergah";
                // For each row, a non-empty source text is matched and the id is written to the
                // matching id column. FirstOrDefault yields the default id when nothing matches.
                // For example, a plate missing from VehicleList stores 0, which aktarbtn_Click
                // treats as unmatched. An empty source text leaves its id column DBNull.
                foreach (DataRow oRow in dt.Rows) {
                    if (!string.IsNullOrEmpty(oRow[8].ToString().Trim())) {
                        oRow[12] = BelteTixMain.VehicleList.Where(p => p.Plate == (oRow[8].ToString().Trim())).Select(s => s.RecId).FirstOrDefault();
                    }

                    if (!string.IsNullOrEmpty(oRow[7].ToString().Trim())) {
                        oRow[13] = CrossDeffList[0].CrossTransferTypes.Where(p => p.OperatorTransferType == oRow[7].ToString().Trim()).Select(s => s.TransferTypeId).FirstOrDefault();
                    }

                    if (!string.IsNullOrEmpty(oRow[2].ToString().Trim())) {
                        oRow[14] = CrossDeffList[0].CrossOperators.Where(p => p.OperatorText == oRow[2].ToString().Trim()).Select(s => s.OperatorId).FirstOrDefault();
                    }

                    // The text "<>" counts as empty here, just like a blank cell.
                    if (!string.IsNullOrEmpty(oRow[9].ToString().Trim()) && oRow[9].ToString().Trim() != "<>") {
                        oRow[15] = BelteTixMain.VehicleList.Where(p => p.Plate == (oRow[9].ToString().Trim())).Select(s => s.RecId).FirstOrDefault();
                    }

                    if (!string.IsNullOrEmpty(oRow[4].ToString().Trim()) && oRow[4].ToString().Trim() != "<>") {
                        oRow[16] = CrossDeffList[0].CrossSeasonList.Where(p => p.OperatorSeason == oRow[4].ToString().Trim()).Select(s => s.SeasonId).FirstOrDefault();
                    }
                }
                // Multi-row selection supports deleterowbtn_Click and serves as the marker for
                // accepted rows in aktarbtn_Click.
                gridView2.OptionsSelection.MultiSelect = true;
                gridView2.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

                RepositoryItemTimeEdit timeEdit = new RepositoryItemTimeEdit();
                timeEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
                timeEdit.Mask.EditMask = "HH:mm";
                timeEdit.Mask.UseMaskAsDisplayFormat = true;
                // The HH:mm mask also sets the display text. aktarbtn_Click reads that text, so
                // MeetingTime receives values such as "09:30".
                this.gridView2.Columns["Saat"].ColumnEdit = timeEdit;

                // Centres the panel in the client area. For example, a client width of 1000 and a
                // panel width of 400 give x = 500 - 200 = 300.
                Point location = new Point(this.ClientSize.Width / 2 - this.panelControlhatalar.Width / 2,
                                  this.ClientSize.Height / 2 - this.panelControlhatalar.Height / 2);
                this.panelControlhatalar.Location = location;
                this.panelControlhatalar.Visible = true;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            try {
                Process[] List = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                List.ToList().ForEach(c => c.Kill());
            } catch {

            }
        }


        /// <summary>
        /// Unbinding the grid discards the imported rows. A new import is then needed before
        /// anything can be sent.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e) {
            this.gridControl2.DataSource = null;
            this.panelControlhatalar.Visible = false;
        }

        /// <summary>
        /// Deletes the selected grid rows only when the user answers Yes.
        /// </summary>
        private void deleterowbtn_Click(object sender, EventArgs e) {


            DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili satırlar silinsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.No) {

            } else {
                gridView2.DeleteSelectedRows();
            }

        }

        /// <summary>
        /// Exports the current grid contents as xls, after the same Excel check that the import
        /// uses.
        /// </summary>
        private void controlexcelbtn_Click(object sender, EventArgs e) {
            if (ExportExcelTool.IsExcelInstall() == false) {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Export2AnyDocument("xls", gridControl2);
        }

        /// <summary>
        /// Sends each grid row as a new TransportVehicle. A red cell anywhere blocks the whole
        /// transfer, and each row is otherwise processed on its own.
        /// </summary>
        private void aktarbtn_Click(object sender, EventArgs e) {
            for (int i = 0; i < this.gridView2.RowCount; i++) {
                try {
                    for (int j = 0; j < gridView2.VisibleColumns.Count; j++) {
                        // Reads the back colour the view painted for the cell. A red background
                        // counts as an error mark.
                        Color color = ((GridViewInfo)gridView2.GetViewInfo()).GetGridCellInfo(i, gridView2.VisibleColumns[j]).Appearance.BackColor;
                        if (color == Color.Red) {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Hatalı kayıtlar var!"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK);
                            return;
                        }
                    }
                } catch { }
            }


            DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Listedeki kayıtlar aktarılsın mı?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.No) {

            } else {

                if (!BelteTixMain.Splash.IsSplashFormVisible) {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                // The selection is cleared so that, after the loop, it marks only the rows the
                // service accepted.
                gridView2.ClearSelection();
                for (int i = 0; i < this.gridView2.RowCount; i++) {
                    TransportVehicle tVehicle = new TransportVehicle();
                    try {
                        // Convert.ToInt32 and Convert.ToDateTime throw on DBNull or on text that
                        // cannot be parsed. The outer catch then skips that row, which stays in
                        // the grid.
                        tVehicle.TransportDate = Convert.ToDateTime(gridView2.GetRowCellValue(i, "Tarih"));
                        tVehicle.MeetingTime = gridView2.GetRowCellDisplayText(i, "Saat").ToString();
                        tVehicle.OperatorId = Convert.ToInt32(gridView2.GetRowCellValue(i, "SednaAcenta"));
                        tVehicle.MeetingPlace = gridView2.GetRowCellDisplayText(i, "BuluşmaYeri").ToString();
                        tVehicle.RouteId = Convert.ToInt32(gridView2.GetRowCellValue(i, "SednaGüzergah"));
                        tVehicle.Guide = gridView2.GetRowCellDisplayText(i, "Rehber").ToString().Trim();
                        tVehicle.Adult = Convert.ToInt32(gridView2.GetRowCellValue(i, "Pax"));

                        // A matched plate sets the vehicle id and takes its type from VehicleList.
                        // A plate with no match (id 0) skips the row. A row with no plate
                        // continues without a vehicle.
                        if (!string.IsNullOrEmpty(gridView2.GetRowCellDisplayText(i, "Plaka")) && (Convert.ToInt32(gridView2.GetRowCellValue(i, "SednaAraç")) !=0)) {
                            tVehicle.VehicleId = Convert.ToInt32(gridView2.GetRowCellValue(i, "SednaAraç"));
                            tVehicle.VehicleType = BelteTixMain.VehicleList.Where(p => p.RecId == tVehicle.VehicleId).Select(s => s.VehicleTypeId).FirstOrDefault();
                        } else if (!string.IsNullOrEmpty(gridView2.GetRowCellDisplayText(i, "Plaka")) ) {
                            continue;
                        }
                        tVehicle.Child = 0;
                        tVehicle.Baby = 0;
                        tVehicle.Sms = false;
                        tVehicle.DeclaretionType = "";
                        tVehicle.Locked = false;
                        tVehicle.OrderNo = 0;
                        tVehicle.RecordDate = DateTime.Now;
                        tVehicle.RecordUser = BelteTixMain.bizimUser.UserCode;


                        // A matched transfer type is required. A row whose SednaAraçTipi is 0 is
                        // skipped and stays in the grid.
                        if ((Convert.ToInt32(gridView2.GetRowCellValue(i, "SednaAraçTipi")) !=0)) {
                            tVehicle.SourceVehicleType = Convert.ToInt32(gridView2.GetRowCellValue(i, "SednaAraçTipi"));
                        } else {
                            continue;
                        }
                        if (!string.IsNullOrEmpty(gridView2.GetRowCellDisplayText(i, "Açıklama").ToString().Trim()) && (gridView2.GetRowCellDisplayText(i, "Açıklama").ToString().Trim() != "<>")) {
                            tVehicle.Remark = gridView2.GetRowCellDisplayText(i, "Açıklama").ToString().Trim();
                        }
                        if (string.IsNullOrEmpty(gridView2.GetRowCellDisplayText(i, "İptal").ToString().Trim())) {
                            tVehicle.Deleted = false;
                        } else {
                            // Any İptal text that contains an uppercase E marks the record
                            // deleted. Every other value, including blank, keeps it active.
                            if (gridView2.GetRowCellDisplayText(i, "İptal").ToString().Trim().Contains("E")) {
                                tVehicle.Deleted = true;
                            } else {
                                tVehicle.Deleted = false;
                            }
                        }
                        // The second vehicle is optional. An empty SednaAraç2 throws on
                        // conversion, the exception is ignored, and Vehicle2Id keeps its default.
                        try {
                            tVehicle.Vehicle2Id = Convert.ToInt32(gridView2.GetRowCellValue(i, "SednaAraç2"));
                        } catch {

                        }
                        tVehicle.State = State.Insert;
                        // Only a reply with ErrorType.None selects the row, and that selection
                        // marks it for removal.
                        returnMessage rMessage = BelteTixMain.rClient.UpdateTransportVehicle(tVehicle);
                        if (rMessage.ErrorType == ErrorType.None) {
                            gridView2.SelectRow(i);
                        }
                    
                    } catch {

                    }
                }
                // Removes the accepted rows from the grid.
                gridView2.DeleteSelectedRows();

                // Only the rows left unsent are still in the list after DeleteSelectedRows.
                if (gridView2.RowCount > 0) {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kalan satırlar aktarılmadı lütfen kontrol ediniz!"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                } else {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı!"));
                }

                // Closes the wait form only if it is still showing, which mirrors the check made
                // before it was shown.
                if (BelteTixMain.Splash.IsSplashFormVisible) {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }

        }
    }
}
