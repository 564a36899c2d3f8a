/*
 * Adds the Excel import and transfer workflow to the vehicle management form, plus delete, copy
 * and report actions on the main grid. The import reads the first table the OLE DB provider lists
 * in a chosen workbook into a DataTable, drops columns it does not use, adds a Vehicle column
 * matched from the "Araç" code, and shows the rows in gridView2 on panelControlhatalar. The
 * transfer handler checks every row of that grid, posts each one as a new TourVehicle through
 * rClient.UpdateVehicleManagement, and deletes the rows the service accepts, so only failed rows
 * stay for correction. The transfer depends on the column names the import keeps, so it has to run
 * after an import. gridView2_CustomDrawCell marks in red the same cells the transfer's first pass
 * rejects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelteTix.Reports;
using BelteTix.Data;
using Renlator.Library;
using BelteTix.Framework;
using BelteTix.Integrations;
using System.Globalization;
using System.Linq;

namespace BelteTix.VehicleOperation
{
    public partial class VehicleManagementList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Loads a workbook into gridView2 for review. Every failure path resets the cursor, shows
        /// a message and quits the Excel instance this method started before it returns.
        /// </summary>
        private void barButtonExcelImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataTable dt = new DataTable();
            // This check comes before the file dialog, so when Excel is missing no dialog opens
            // and no Excel instance is started.
            if (!ExportExcelTool.IsExcelInstall())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            string filter = "Excel Dosyasi(*.xls)|*.xls|2007 ve ustu (*.xlsx)|*.xlsx|Other (*.xlsm)|*.xlsm";
            dialog.Filter = filter;
            dialog.Title = "Excel Dosyası Seç";
            dialog.DefaultExt = "xls";
            // On Cancel control skips straight to the cursor reset and the process sweep at the
            // end, so the sweep also runs when nothing was imported.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                this.Cursor = Cursors.WaitCursor;

                // This Excel instance and workbook are not released here; the early returns quit
                // it, and the process sweep after the dialog block ends it otherwise.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Workbooks.Open(dialog.FileName, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                Microsoft.Office.Interop.Excel.Worksheet worksheet = workbook.Worksheets[1];

                bool hasHeaders = true;
                // HDR=Yes makes the provider use the first sheet row as column names, which is why
                // every later lookup uses header text such as "Güzergah Kodu" or "Araç".
                string hdr = hasHeaders ? "Yes" : "No";
                System.Data.OleDb.OleDbConnectionStringBuilder builder = new System.Data.OleDb.OleDbConnectionStringBuilder();
                // Only a ".xlsx" extension, in any case, selects the ACE 12.0 provider. For
                // example "List.XLSX" becomes ".xlsx" and uses ACE, while .xls and .xlsm files
                // both go to Jet 4.0 with "Excel 8.0".
                if (fileName.Substring(fileName.LastIndexOf('.')).ToLower() == ".xlsx")
                {
                    builder.Provider = "Microsoft.ACE.OLEDB.12.0";
                    builder.DataSource = fileName;
                    builder["Extended Properties"] = "Excel 12.0;HDR=" + hdr + ";IMEX=0";
                }
                else
                {
                    builder.Provider = "Microsoft.Jet.OLEDB.4.0";
                    builder.DataSource = fileName;
                    builder["Extended Properties"] = "Excel 8.0;HDR=" + hdr + ";IMEX=0";
                }

                // A provider that is not registered is reported as a missing database engine;
                // any other failed Open (a locked or unreadable file) with its own message.
                System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(builder.ConnectionString);
                try
                {
                    connection.Open();
                }
                catch (InvalidOperationException)
                {
                    this.Cursor = Cursors.Default;
                    DevExpress.XtraEditors.XtraMessageBox.Show("Access Database Engine yüklü değil.https://www.microsoft.com/en-us/download/details.aspx?id=13255");
                    excelApp.Quit();
                    return;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    excelApp.Quit();
                    return;
                }

                // The restriction to "TABLE" rows limits the schema to sheets and named ranges,
                // and only the first one listed is read.
                DataTable schema = connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                DataRow schemaRow = schema.Rows[0];
                string sheetName = schemaRow["TABLE_NAME"].ToString();
                // A name ending in "_" is skipped without filling dt. dt then has no columns, so
                // the "Güzergah Kodu" check below ends the import.
                if (!sheetName.EndsWith("_"))
                {
                    // The provider's table name goes inside square brackets so that spaces or "$"
                    // in a sheet name stay part of one identifier.
                    string query = string.Concat("SELECT  * FROM [", sheetName, "]");
                    System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(query, connection);
                    // The locale is set before Fill, so the table's string comparison and
                    // formatting follow the user's culture from the first row onward.
                    dt.Locale = CultureInfo.CurrentCulture;
                    adapter.Fill(dt);
                }

                // On this early return the connection is left open; Excel is quit here, as the
                // return skips the process sweep.
                if (!dt.Columns.Contains("Güzergah Kodu"))
                {
                    this.Cursor = Cursors.Default;
                    DevExpress.XtraEditors.XtraMessageBox.Show("Güzergah Kodu sütunu bulunamadı");
                    excelApp.Quit();
                    return;
                }
                connection.Close();

                // DataColumnCollection.Remove throws if a name is absent, so a sheet missing any
                // of these headers ends the import with that error and Excel quit.
                try
                {
                    dt.Columns.Remove("Bölge");
                    dt.Columns.Remove("Hat");
                    dt.Columns.Remove("Default Görev Kodu");
                    dt.Columns.Remove("Uçuş No");
                    dt.Columns.Remove("Depar");
                    dt.Columns.Remove("Gurup");
                    dt.Columns.Remove("Görev Kodu");
                    dt.Columns.Remove("Rehber");
                    dt.Columns.Remove("Transfer Açıklama");
                    dt.Columns.Remove("Mesafe");
                    dt.Columns.Remove("Firma");
                    dt.Columns.Remove("Kapasite");
                    dt.Columns.Remove("Rehber Kodu");
                    dt.Columns.Remove("Açıklama");
                }
                catch (ArgumentException ex)
                {
                    this.Cursor = Cursors.Default;
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    excelApp.Quit();
                    return;
                }
                // DataColumnCollection.Add(string) creates a string column, so RecId values are
                // stored as text. An unmatched row stores "0", which the transfer later rejects as
                // not above zero.
                dt.Columns.Add("Vehicle");

                // The editor shows the Plate of the vehicleBindingSource entry whose RecId equals
                // the cell value, so users can correct a vehicle by plate while the stored value
                // stays a RecId.
                DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vehicleLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                vehicleLookUp.DataSource = vehicleBindingSource;
                vehicleLookUp.ValueMember = "RecId";
                vehicleLookUp.DisplayMember = "Plate";
                vehicleLookUp.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                vehicleLookUp.DropDownRows = 7;
                vehicleLookUp.Columns.Clear();
                vehicleLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Plate", "Plate"));
                vehicleLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Mark", "Mark"));
                vehicleLookUp.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;

                // The grid is bound only after columns are removed and Vehicle is added. That way
                // gridView2 builds the Vehicle column that the ColumnEdit assignment below indexes
                // by name.
                gridControl2.DataSource = dt;
                // Row multi-selection is needed because the delete button and the transfer both
                // work on gridView2's selected rows.
                gridView2.OptionsSelection.MultiSelect = true;
                gridView2.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
                gridView2.BestFitColumns();
                gridView2.Columns["Vehicle"].ColumnEdit = vehicleLookUp;

                // The trimmed "Araç" text is matched to VehicleList by Code. For example " 34 AB
                // 12 " becomes "34 AB 12" and gets that vehicle's RecId, and a code with no match
                // gets FirstOrDefault's 0.
                foreach (DataRow oRow in dt.Rows)
                {
                    oRow["Vehicle"] = BelteTixMain.VehicleList
                        .Where(p => p.Code == oRow["Araç"].ToString().Trim())
                        .Select(s => s.RecId).FirstOrDefault();
                }

                // Centres the review panel in the form's client area by offsetting half of the
                // panel's size from half of the client size.
                panelControlhatalar.Location = new Point(this.ClientSize.Width / 2 - panelControlhatalar.Width / 2, this.ClientSize.Height / 2 - panelControlhatalar.Height / 2);
                panelControlhatalar.Visible = true;
            }
            this.Cursor = Cursors.Default;

            try
            {
                // Every process named EXCEL on the machine is killed, not only the one opened
                // here. Any failure, such as lacking access to a process, is swallowed.
                System.Diagnostics.Process[] pro = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                pro.ToList().ForEach(c => c.Kill());
            }
            catch
            {


            }
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Only hides the review panel. gridControl2 keeps its rows, and nothing is sent to the
            // service.
            panelControlhatalar.Visible = false;
        }

        private void controlexcelbtn_Click(object sender, EventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Requires Excel like the import does, then exports gridControl2's current rows,
            // including any edits and deletions, as an xls document.
            this.Export2AnyDocument("xls", gridControl2);

        }

        private void deleterowbtn_Click(object sender, EventArgs e)
        {
            DialogResult dResult = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili satırlar silinsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (dResult == DialogResult.No) return;

            // Removes the selected rows from the grid's bound DataTable only. Nothing reaches the
            // service until the transfer runs.
            gridView2.DeleteSelectedRows();
        }
        /// <summary>
        /// Runs two passes over gridView2. The first validates every row and stops without posting
        /// anything if any row fails, and the second posts the rows one at a time.
        /// </summary>
        private void aktarbtn_Click(object sender, EventArgs e)
        {
            DialogResult dResult = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Listedeki kayıtlar aktarılsın mı?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (dResult == DialogResult.No) return;
            this.Cursor = Cursors.WaitCursor;

            // An empty cell holds DBNull, and converting DBNull throws. The catch therefore treats
            // blank and unparsable Tarih, Yet, Beb or Çoc cells the same way, and a Vehicle of "0"
            // fails the explicit check.
            for (int i = 0; i < gridView2.RowCount; i++)
            {
                try
                {
                    Convert.ToDateTime(gridView2.GetRowCellValue(i, "Tarih"));
                    Convert.ToInt32(gridView2.GetRowCellValue(i, "Yet"));
                    Convert.ToInt32(gridView2.GetRowCellValue(i, "Beb"));
                    Convert.ToInt32(gridView2.GetRowCellValue(i, "Çoc"));
                    if (Convert.ToInt32(gridView2.GetRowCellValue(i, "Vehicle")) <= 0)
                    {
                        this.Cursor = Cursors.Default;
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Hatalı kayıtları düzeltiniz ya da siliniz!!"));
                        return;
                    }
                }
                catch
                {
                    this.Cursor = Cursors.Default;
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Hatalı kayıtları düzeltiniz ya da siliniz!!"));
                    return;
                }

            }

            // The selection is reused as the success set: each row the service accepts is
            // selected, and a row it rejects or that throws is unselected.
            List<int> hataliler = new List<int>();
            for (int i = 0; i < gridView2.RowCount; i++)
            {
                try
                {
                    // Each row becomes a new TourVehicle with fixed cost, service and transfer
                    // values. Only passenger counts, dates, place, route, vehicle and task come
                    // from the grid or the cached lists.
                    TourVehicle myVehicle = new TourVehicle();
                    myVehicle.Adult = Convert.ToInt32(gridView2.GetRowCellValue(i, "Yet"));
                    myVehicle.Baby = Convert.ToInt32(gridView2.GetRowCellValue(i, "Beb"));
                    myVehicle.Child = Convert.ToInt32(gridView2.GetRowCellValue(i, "Çoc"));
                    myVehicle.CreateType = 1;
                    myVehicle.CostCurrencyId = 0;
                    myVehicle.Cost = 0.0;
                    myVehicle.CostType = 1; 
                    myVehicle.LocalAmount = 0;
                    myVehicle.Rate = 0;
                    myVehicle.ServiceTypeId = 3;
                    myVehicle.Distance = 0;
                    myVehicle.Sms = 0;
                    myVehicle.TransferTypeId = 0;
                    myVehicle.RecordDate = DateTime.Now;
                    myVehicle.RecordUser = BelteTixMain.bizimUser.UserCode;

                    // The tour date record is looked up by the row's Tarih. When it returns null,
                    // TourDate and TourDateId are left unset and the row is still posted.
                    var tdate = BelteTixMain.rClient.GetTransferTourDate(Convert.ToDateTime(gridView2.GetRowCellValue(i, "Tarih")));
                    if (tdate != null)
                    {
                        myVehicle.TourDate = tdate;
                        myVehicle.TourDateId = tdate.RecId;
                    }

                    // This type from the "Tip" code is replaced below by the vehicle's own type
                    // whenever VehicleId has a value.
                    myVehicle.VehicleType = BelteTixMain.VehicleTypeList
                        .Where(p => p.VehicleTypeCode == gridView2.GetRowCellValue(i, "Tip").ToString().Trim())
                        .Select(s => s.RecId).FirstOrDefault();
                    myVehicle.VehicleId = Convert.ToInt32(gridView2.GetRowCellValue(i, "Vehicle"));

                    // Builds "day.month.year HH:mm" from Tarih and the first five characters of
                    // "Buluşma Saati". For example day 5, month 3 and "09:30" give "5.3.<year>
                    // 09:30". A time shorter than five characters throws, and the catch unselects
                    // the row.
                    var tarih = 
                        string.Concat( Convert.ToDateTime(gridView2.GetRowCellValue(i, "Tarih")).Day.ToString(),
                        ".",
                        Convert.ToDateTime(gridView2.GetRowCellValue(i, "Tarih")).Month.ToString(),
                        ".",
                         Convert.ToDateTime(gridView2.GetRowCellValue(i, "Tarih")).Year.ToString(),
                        " ",
                        gridView2.GetRowCellValue(i, "Buluşma Saati").ToString().Substring(0, 2),
                        ":",
                        gridView2.GetRowCellValue(i, "Buluşma Saati").ToString().Substring(3, 2)
                        );
                    // Convert.ToDateTime parses the built text under the current culture.
                    myVehicle.MeetingTime = Convert.ToDateTime(tarih);

                    myVehicle.MeetingPlace = BelteTixMain.MeetingPlaceList
                        .Where(p => p.MeetingPlaceCode == gridView2.GetRowCellValue(i, "Buluşma Yer").ToString().Trim())
                        .FirstOrDefault();

                    // FirstOrDefault gives 0 when no place code matches, and the next line turns
                    // that into null when MeetingPlace was not found.
                    myVehicle.MeetingPlaceId = BelteTixMain.MeetingPlaceList
                        .Where(p => p.MeetingPlaceCode == gridView2.GetRowCellValue(i, "Buluşma Yer").ToString().Trim())
                        .Select(s => s.RecId).FirstOrDefault();
                    if (myVehicle.MeetingPlace == null) myVehicle.MeetingPlaceId = null;

                    myVehicle.RouteId = BelteTixMain.RoutePlanningList
                        .Where(p => p.Code == gridView2.GetRowCellValue(i, "Güzergah Kodu").ToString().Trim())
                        .Select(s => s.RecId).FirstOrDefault();
                    // 0 means no route matched "Güzergah Kodu", so it is stored as null rather
                    // than as a zero id.
                    if (myVehicle.RouteId == 0) myVehicle.RouteId = null;
                   if (myVehicle.VehicleId != null)
                    {
                        // First() throws when no VehicleList entry has this RecId. The catch then
                        // unselects the row instead of posting it.
                        myVehicle.DriverId = BelteTixMain.VehicleList.Where(p => p.RecId == myVehicle.VehicleId).Select(s => s.DriverId1).First();
                        myVehicle.VehicleType = BelteTixMain.VehicleList.Where(p => p.RecId == myVehicle.VehicleId).Select(s => s.VehicleType).First();
                    }
                    // The task type is the RecId of the entry described as "TRANSFER", or 0 when
                    // there is none.
                    myVehicle.TaskType = BelteTixMain.VehicleTaskType
                        .Where(p => p.Description == "TRANSFER").Select(s => s.RecId).FirstOrDefault();
                    myVehicle.State = BelteTix.Data.State.New;

                    var response = BelteTixMain.rClient.UpdateVehicleManagement(myVehicle);

                    // An ErrorType of 0 counts as accepted. Selecting the row marks it for removal
                    // after the loop.
                    if (response.ErrorType == 0)
                    {
                        gridView2.SelectRow(i);
                    }
                    else
                    {
                        gridView2.UnselectRow(i);
                    }

                }
                catch
                {
                    gridView2.UnselectRow(i);
                }
            }

            // Because every row was either selected or unselected above, the selection now equals
            // the accepted rows. For example, with 5 rows of which 3 are accepted, 3 are deleted
            // and 2 stay with the retry message.
            if (gridView2.SelectedRowsCount > 0)
            {
                gridView2.DeleteSelectedRows();
                if (gridView2.RowCount > 0)
                {
                    this.Cursor = Cursors.Default;
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kalan satırlardaki hataları düzelterek tekrar aktarınız!"));
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem tamamlandı!"));
                    panelControlhatalar.Visible = false;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kalan satırlardaki hataları düzelterek tekrar aktarınız!"));
            }
            this.Cursor = Cursors.Default;
        }


        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Sends a Deleted state for each selected TourVehicle and ignores the service responses.
        /// The search button is then clicked to reload gridView1.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dResult = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili kayıtlar silinsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (dResult == DialogResult.No) return;

            var selrows = gridView1.GetSelectedRows();
            List<TourVehicle> delrows = new List<TourVehicle>();
            foreach (var r in selrows)
            {
                var row = ((TourVehicle)gridView1.GetRow(r));

                // Rows with CreateType 0 and no passengers are skipped. For example Adult 0, Child
                // 0, Baby 0 is kept, while the same row with Adult 2 is deleted.
                if (row.CreateType == 0 && (row.Adult + row.Child + row.Baby == 0))
                {
                    continue;
                }
                row.State = BelteTix.Data.State.Deleted;
                delrows.Add(row);
            }
            if (delrows.Count > 0)
            {
                foreach (var i in delrows)
                {
                    BelteTixMain.rClient.UpdateVehicleManagement(i);
                }
            }

            SearchButton.PerformClick();
        }

        /// <summary>
        /// Each selected TourVehicle object from gridView1 is changed in place to CreateType 1,
        /// service type 3 and state New, then sent. The reload that follows replaces the changed
        /// objects in the grid.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dResult = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili kayıtlar kopyalansın mı?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (dResult == DialogResult.No) return;

            var selrows = gridView1.GetSelectedRows();
            foreach (var r in selrows)
            {
                var row = ((TourVehicle)gridView1.GetRow(r));
                row.CreateType = 1;
                row.ServiceTypeId = 3;
                row.State = BelteTix.Data.State.New;
                
                BelteTixMain.rClient.UpdateVehicleManagement(row);
            }

            SearchButton.PerformClick();
        }
        /// <summary>
        /// Opens the transfer info filter with both dates and the guide preset from the focused row
        /// of gridView1.
        /// </summary>
        private void TransferListReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _014_TransferInfoFilter form = new _014_TransferInfoFilter();
            form.Owner = this;

            try
            {
                // The display text of the TourDateId column is parsed as a date. If that text or
                // the guide value fails to convert, the catch leaves the form's defaults and the
                // form still opens.
                var taDate = gridView1.GetFocusedRowCellDisplayText(colTourDateId);



                if (!string.IsNullOrEmpty(taDate))
                {
                    form.dateEdit1.EditValue = Convert.ToDateTime(taDate);
                    form.dateEdit2.EditValue = Convert.ToDateTime(taDate);
                }
                if (!Convert.IsDBNull(gridView1.GetFocusedRowCellValue(colGuideId)))
                {
                    form.searchLookUpEdit7.EditValue = Convert.ToInt32(gridView1.GetFocusedRowCellValue(colGuideId));
                }


            }
            catch
            {

            }

            // kategori is set before ShowDialog so the filter form has it when it is shown.
            form.kategori = 24;
            form.ShowDialog();
        }

        /// <summary>
        /// Mirrors the transfer's first pass: Tarih must convert to DateTime, and Yet, Beb, Çoc and
        /// Vehicle must convert to Int32. A Vehicle of "0" converts, so it is not painted red even
        /// though the transfer rejects it.
        /// </summary>
        private void gridView2_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "Tarih")
            {

                try
                {
                    Convert.ToDateTime(e.CellValue);
                    // Reset restores the default look for cells that convert, so only failing
                    // cells get the red background.
                    e.Appearance.Reset();
                }
                catch 
                {

                    e.Appearance.BackColor = Color.Red;
                }

            }
            if (e.Column.FieldName == "Yet" || e.Column.FieldName == "Beb" || e.Column.FieldName == "Çoc" || e.Column.FieldName == "Vehicle")
            {
                
                try
                {
                    Convert.ToInt32(e.CellValue);
                    e.Appearance.Reset();
                }
                catch
                {

                    e.Appearance.BackColor = Color.Red;
                }

            }
        }
    }
}
