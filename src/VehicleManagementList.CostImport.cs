/*
 * Imports per-vehicle costs from an Excel sheet, reassigns a vehicle on selected grid rows,
 * exports selected rows to a new Excel workbook, and saves or restores the grid layout as pivot
 * report records. Every server read and write goes through BelteTixMain.rClient, and each result's
 * ErrorType is checked against ReturnMessageType.Successful. The cost import and the vehicle
 * reassignment handle rows one at a time, so a failed row does not undo rows already saved. The
 * layout handlers share barEditItem1: zero means a new layout, and any other value is the RecId of
 * an existing PivotReport.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Samo.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BelteTix.VehicleOperation
{
    public partial class VehicleManagementList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads the chosen workbook's first listed sheet through OLE DB, taking column index 1 as
        /// the tour vehicle RecId and column index 2 as the cost. Each row is fetched, changed and
        /// sent to UpdateVehicleManagement on its own. A failing row becomes an ExcelError and the
        /// loop goes on to the next row, so the import is never all-or-nothing.
        /// </summary>
        void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            // When Excel is missing, only the warning is shown and no dialog, Excel instance or
            // connection is created.
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {


                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                // Three filter entries are offered, and the xls entry is first, matching
                // DefaultExt.
                string filter = "Excel Dosyasi(*.xls)|*.xls|2007 ve ustu (*.xlsx)|*.xlsx|Other (*.xlsm)|*.xlsm";
                openFileDialog1.Filter = filter;
                openFileDialog1.Title = "Excel Dosyası Seç";
                openFileDialog1.DefaultExt = "xls";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string strFileName = openFileDialog1.FileName;


                    Cursor = Cursors.WaitCursor;

                    // The normal path and both connection-failure returns below each call
                    // excel.Quit() on this instance.
                    Microsoft.Office.Interop.Excel.Application excel =
                        new Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Open(openFileDialog1.FileName, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                    Microsoft.Office.Interop.Excel.Worksheet worksheet = workbook.Worksheets[1];

                    // HDR=Yes makes the provider take the first sheet row as column names, so the
                    // header row is not imported as data.
                    string HDR = "Yes";
                    string str;
                    // If the ACE provider's ProgID is registered, the ACE 12.0 string with IMEX=1
                    // is used, which can read xlsx and xlsm. Otherwise the Jet 4.0 string with
                    // IMEX=0 and Excel 8.0 is used. The two providers may therefore type
                    // mixed-content columns differently.
                    RegistryKey regKey = Registry.ClassesRoot.OpenSubKey("Microsoft.ACE.OLEDB.12.0");

                    if (regKey != null)
                    {
                        str = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFileName + ";Extended Properties=\"Excel 12.0;HDR=" + HDR + ";IMEX=1\"";
                    }
                    else
                    {
                        str = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFileName + ";Extended Properties=\"Excel 8.0;HDR=" + HDR + ";IMEX=0\"";
                    }
                    OleDbConnection oledbcon = new OleDbConnection(str);
                    // OleDbConnection.Open throws InvalidOperationException when the named
                    // provider is not registered, so that case gets its own message. The general
                    // Exception catch has to come after it.
                    try
                    {
                        oledbcon.Open();
                    }
                    catch (InvalidOperationException)
                    {
                        Cursor = Cursors.Default;
                        DevExpress.XtraEditors.XtraMessageBox.Show("Access Database Engine yüklü değil.https://www.microsoft.com/en-us/download/details.aspx?id=13255");
                        excel.Quit();
                        return;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                        excel.Quit();
                        return;
                    }
                    Cursor = Cursors.WaitCursor;


                    // Restricting the schema query to type TABLE returns the sheets and named
                    // ranges. Rows[0] is whichever name the provider lists first, and an empty
                    // result makes Rows[0] throw.
                    System.Data.DataTable dTables =
                        oledbcon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                        new object[] { null, null, null, "TABLE" });

                    System.Data.DataRow drSheet = dTables.Rows[0];

                    string strSheet = drSheet["TABLE_NAME"].ToString();

                    // When the first name ends in an underscore, no query runs and dataTable stays
                    // empty, so the user gets the "no records" message below.
                    if (strSheet.EndsWith("_") == false)
                    {
                        string strSQL = "SELECT  * FROM [" + strSheet + "]";
                        OleDbDataAdapter da = new OleDbDataAdapter(strSQL, oledbcon);
                        dataTable.Locale = System.Globalization.CultureInfo.CurrentCulture;
                        da.Fill(dataTable);
                    }
                    oledbcon.Close();
                    excel.Quit();
                    // Zero rows covers both an empty sheet and the skipped underscore name.
                    if (dataTable.Rows.Count == 0)
                    {
                        Cursor = Cursors.Default;
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Excelde kayıt bulunamadı."));
                    }
                    else
                    {
                        // Each entry keeps the raw text of column 1 and a reason, and the list is
                        // exported to a new xls once the loop ends.
                        var errorList = new List<ExcelError>();

                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            try
                            {
                                // A blank cell comes back as DBNull, whose ToString() is empty, so
                                // blank ids are caught here before any conversion.
                                if (string.IsNullOrEmpty(dataTable.Rows[i][1].ToString()))
                                {
                                    ExcelError excelError = new ExcelError();
                                    excelError.TourVehicleId = dataTable.Rows[i][1].ToString();
                                    excelError.Error = "Araç Kayıt No Boş";
                                    errorList.Add(excelError);
                                    continue;
                                }
                                // A value that cannot convert to Int32 throws. The outer catch
                                // then records it with the exception's message.
                                int Tourvehicleid = Convert.ToInt32(dataTable.Rows[i][1]);
                                // Zero passes the conversion but gets its own error, so it is
                                // never sent to GetTourVehicle.
                                if (Tourvehicleid == 0)
                                {
                                    ExcelError excelError = new ExcelError();
                                    excelError.TourVehicleId = dataTable.Rows[i][1].ToString();
                                    excelError.Error = "Araç Kayıt No Hatalı";
                                    errorList.Add(excelError);
                                    continue;
                                }
                                // The current record is fetched, and this whole object is later
                                // sent back to the update call.
                                var tourVehicle = BelteTixMain.rClient.GetTourVehicle(Tourvehicleid);
                                if (tourVehicle == null)
                                {
                                    ExcelError excelError = new ExcelError();
                                    excelError.TourVehicleId = dataTable.Rows[i][1].ToString();
                                    excelError.Error = "Araç Bulunamadı";
                                    errorList.Add(excelError);
                                    continue;
                                }
                                // This is set before the cost is parsed. If parsing fails, the row
                                // hits continue before UpdateVehicleManagement, so the change is
                                // never sent.
                                tourVehicle.SpecialPrice = true;
                                try
                                {
                                    // Cost and LocalAmount both take the same column 2 value.
                                    // Together with Rate = 1 and the TL currency set below, a cell
                                    // of 250 makes both amounts 250.0. A text or DBNull cell
                                    // throws into the bare catch.
                                    tourVehicle.Cost = Convert.ToDouble(dataTable.Rows[i][2]);
                                    tourVehicle.LocalAmount = Convert.ToDouble(dataTable.Rows[i][2]);
                                }
                                catch
                                {
                                    ExcelError excelError = new ExcelError();
                                    excelError.TourVehicleId = dataTable.Rows[i][1].ToString();
                                    excelError.Error = "Maliyet alanı hatalı";
                                    errorList.Add(excelError);
                                    continue;
                                }

                                tourVehicle.Rate = 1;
                                // Takes the RecId of the first currency whose code contains "TL".
                                // If there is none, FirstOrDefault yields the default value of
                                // RecId's type.
                                tourVehicle.CostCurrencyId = BelteTixMain.currencyList.Where(p => p.CurencyCode.Contains("TL")).Select(s => s.RecId).FirstOrDefault();
                                // State.Updated marks the object as a modification for
                                // UpdateVehicleManagement.
                                tourVehicle.State = State.Updated;
                                var ret = BelteTixMain.rClient.UpdateVehicleManagement(tourVehicle);
                                // A refusal from the server is recorded with the server's own
                                // message, and no exception is raised.
                                if (ret.ErrorType != ReturnMessageType.Successful)
                                {
                                    ExcelError excelError = new ExcelError();
                                    excelError.TourVehicleId = dataTable.Rows[i][1].ToString();
                                    excelError.Error = ret.Message;
                                    errorList.Add(excelError);
                                    continue;
                                }

                            }
                            catch (Exception exception)
                            {
                                ExcelError excelError = new ExcelError();
                                excelError.TourVehicleId = dataTable.Rows[i][1].ToString();
                                excelError.Error = exception.Message;

                                errorList.Add(excelError);
                            }


                        }
                        // A message comes first, and the errors are then written out through
                        // ExportExcelTool as an xls document. Rows that succeeded are not listed
                        // anywhere.
                        if (errorList.Count > 0)
                        {
                            Cursor = Cursors.Default;
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem tamamlandı.Hatalı kayıtlar listelenecek."));
                            Cursor = Cursors.WaitCursor;
                            ExportExcelTool.ExportDocument(this, errorList, "xls");
                            Cursor = Cursors.Default;
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem tamamlandı."));
                        }
                    }



                }


            }
        }

        /// <summary>
        /// Only the Delete button clears the region lookup, and any other button kind falls through
        /// with no effect.
        /// </summary>
        private void mainregionlookup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                mainregionlookup.EditValue = null;
            }
        }

        /// <summary>
        /// Closes the vehicle-change panel without touching any rows.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            panelControl2.Visible = false;
        }

        /// <summary>
        /// Assigns the vehicle chosen in lookUpEdit1 to every selected grid row. An empty lookup
        /// returns with the panel still open, while answering No closes the panel. Each row that is
        /// locked or has UETDSActive set is skipped with its own message.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (Convert.IsDBNull(lookUpEdit1.EditValue) || lookUpEdit1.EditValue == null)
                return;
            var ret = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili kayıtlarda araç değiştirilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (ret == DialogResult.No)
            {
                panelControl2.Visible = false;
                return;

            }

            panelControl2.Visible = false;
            if (gridView1.SelectedRowsCount > 0)
            {
                foreach (int rowHandle in gridView1.GetSelectedRows()) // use for loop to iterate throughout all selected row
                {
                    var tourvehicle = (TourVehicle)gridView1.GetRow(rowHandle);
                    if (tourvehicle.Lock == true)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(tourvehicle.RecId + "--" + "Araç kilitli");
                        continue;
                    }

                    if (tourvehicle.UETDSActive == true)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(tourvehicle.RecId + "--" + "Kimlik bildirim yapılmış");
                        continue;
                    }
                    // OperationCode takes the lookup's display text, so it matches the chosen
                    // vehicle shown in the editor. A change the server refuses is taken back on
                    // the row and named with the server's message.
                    var oldVehicleId = tourvehicle.VehicleId;
                    var oldOperationCode = tourvehicle.OperationCode;
                    var oldState = tourvehicle.State;
                    // The lookup's EditValue is the VehicleId to store, and it must convert to
                    // Int32.
                    tourvehicle.VehicleId = Convert.ToInt32(lookUpEdit1.EditValue);
                    tourvehicle.OperationCode = lookUpEdit1.Text;
                    tourvehicle.State = State.Updated;
                    var updateRet = BelteTixMain.rClient.UpdateVehicleManagement(tourvehicle);
                    if (updateRet.ErrorType != ReturnMessageType.Successful)
                    {
                        tourvehicle.VehicleId = oldVehicleId;
                        tourvehicle.OperationCode = oldOperationCode;
                        tourvehicle.State = oldState;
                        DevExpress.XtraEditors.XtraMessageBox.Show(tourvehicle.RecId + "--" + updateRet.Message);
                    }
                }
                // Called once after the loop, so the grid shows both the saved values and any
                // restored ones.
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// BringToFront keeps the panel above the grid.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            panelControl2.Visible = true;
            panelControl2.BringToFront();
        }

        /// <summary>
        /// Writes two sheet rows for each selected grid row: a data row, then a merged yellow row
        /// holding the hotel pickup-time text. For example, two selected rows fill sheet rows 2–5.
        /// The workbook is left open and unsaved for the user.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // With nothing selected, the method returns before the splash form or Excel is
                // started.
                if (gridView1.SelectedRowsCount == 0)
                    return;
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.ShowWaitForm();
                Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook oWB = oXL.Workbooks.Add(true);
                Microsoft.Office.Interop.Excel.Worksheet oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWB.ActiveSheet;
                // The 15 header cells span columns A to O, which is the range shaded below.
                oSheet.Cells[1, 1] = "Buluşma Tarihi";
                oSheet.Cells[1, 2] = "Buluşma Saati";
                oSheet.Cells[1, 3] = "Buluşma Noktası";
                oSheet.Cells[1, 4] = "Yapılan İş";
                oSheet.Cells[1, 5] = "Güzergah";
                oSheet.Cells[1, 6] = "GroupNo";
                oSheet.Cells[1, 7] = "Transfer Tipi";
                oSheet.Cells[1, 8] = "Toplam Pax";
                oSheet.Cells[1, 9] = "Yetişkin";
                oSheet.Cells[1, 10] = "Çocuk";
                oSheet.Cells[1, 11] = "Bebek";
                oSheet.Cells[1, 12] = "Rehber";
                oSheet.Cells[1, 13] = "Araç";
                oSheet.Cells[1, 14] = "Şöför";
                oSheet.Cells[1, 15] = "Açıklama";

                Microsoft.Office.Interop.Excel.Range bg = oSheet.Range["A1", "O1"];
                bg.Interior.Color = System.Drawing.Color.LightGray;

                int i = 2;

                foreach (int rowHandle in gridView1.GetSelectedRows())
                {
                    // Display text gives the names shown in the grid for lookup columns rather
                    // than their stored ids.
                    oSheet.Cells[i, 1] = gridView1.GetRowCellDisplayText(rowHandle, colMeetingTime1);
                    oSheet.Cells[i, 2] = gridView1.GetRowCellDisplayText(rowHandle, colMeetingTime);
                    oSheet.Cells[i, 3] = gridView1.GetRowCellDisplayText(rowHandle, colMeetingPlaceId);
                    oSheet.Cells[i, 4] = gridView1.GetRowCellDisplayText(rowHandle, colTaskType);
                    oSheet.Cells[i, 5] = gridView1.GetRowCellDisplayText(rowHandle, colRouteId);
                    oSheet.Cells[i, 6] = gridView1.GetRowCellDisplayText(rowHandle, colGroupCode);
                    oSheet.Cells[i, 7] = gridView1.GetRowCellDisplayText(rowHandle, colTransferTypeId);
                    // Total pax is adult plus child plus baby, for example 2 + 1 + 0 = 3.
                    // Convert.ToInt32 turns a null value into 0 but throws on DBNull.
                    oSheet.Cells[i, 8] = (Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, colAdult)) + Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, colChild)) + Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, colBaby)));
                    oSheet.Cells[i, 9] = gridView1.GetRowCellValue(rowHandle, colAdult);
                    oSheet.Cells[i, 10] = gridView1.GetRowCellValue(rowHandle, colChild);
                    oSheet.Cells[i, 11] = gridView1.GetRowCellValue(rowHandle, colBaby);
                    oSheet.Cells[i, 12] = gridView1.GetRowCellDisplayText(rowHandle, colGuideId);
                    oSheet.Cells[i, 13] = gridView1.GetRowCellDisplayText(rowHandle, colVehicleId);
                    oSheet.Cells[i, 14] = gridView1.GetRowCellDisplayText(rowHandle, colDriverId);
                    oSheet.Cells[i, 15] = gridView1.GetRowCellDisplayText(rowHandle, colRemark);
                    i++;
                    // Moves i to the next sheet row and fills it with the Message text of
                    // GetHotelPickUpTimeString for this grid row's RecId.
                    oSheet.Cells[i, 1] = BelteTixMain.rClient.GetHotelPickUpTimeString(Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, colRecId))).Message;

                    // The pickup-time row is merged across A to O, so the text spans the same
                    // width as the data row above.
                    Microsoft.Office.Interop.Excel.Range chartRange = oSheet.Range["A" + i.ToString(), "O" + i.ToString()];
                    chartRange.MergeCells = true;
                    chartRange.Merge(System.Type.Missing);
                    chartRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    chartRange.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;


                    chartRange.Interior.Color = System.Drawing.Color.Yellow;
                    // Moves i past the merged row. After the loop, i is one past the last written
                    // row.
                    i++;


                }

                // The border range ends at row i. For example, with one selected row, rows 2 and 3
                // are written and borders cover A1:O4.
                Microsoft.Office.Interop.Excel.Range total = (Microsoft.Office.Interop.Excel.Range)oSheet.Range["A1", "O" + i.ToString()];
                total.Borders.Color = System.Drawing.Color.Black;


                // The wait form is closed before Excel is made visible, so it does not stay on top
                // of the workbook.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                oXL.Visible = true;
            }
        }

        /// <summary>
        /// Prepares the popup for a new layout. EditValue 0 sends UpdateGridLoyat down its "add
        /// new" branch. When this actually changes the value, barEditItem1_EditValueChanged also
        /// takes its zero branch and reloads the default grid.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            codeTextEdit.Text = string.Empty;
            remarkTextEdit.Text = string.Empty;
            popupControlContainer3.Left = 420; ;
            barEditItem1.EditValue = 0;
            popupControlContainer3.Show();
        }

        /// <summary>
        /// Saves the grid's current layout as a PivotReport in the form's category. A nonzero
        /// barEditItem1 value updates that record's layout while keeping its Code and Remark, and
        /// zero adds a new record from the popup's text boxes. The layout goes through a file named
        /// from the user code, the form name and "Temp1.xml", which is overwritten on each save,
        /// and is read back as text into XmlData.
        /// </summary>
        void UpdateGridLoyat()
        {
            // Nothing is saved unless the user answers Yes.
            if (XtraMessageBox.Show(this, "Kaydı onaylıyormusunuz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // A code is required only while the popup is visible, and a missing one returns
            // without a message.
            if (popupControlContainer3.Visible && string.IsNullOrEmpty(codeTextEdit.Text))
            {
                return;
            }
            // A null value is treated as 0, which selects the add branch below.
            if (barEditItem1.EditValue == null)
            {
                barEditItem1.EditValue = 0;
            }
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                var bookM = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem1.EditValue));
                // If the selected record cannot be fetched, the method returns with nothing saved.
                if (bookM == null) return;
                bookM.State = State.Updated;
                bookM.Category = category;
                bookM.UserCode = BelteTixMain.bizimUser.UserCode;
                // The path is relative, so it resolves against the process's current directory.
                gridControl1.MainView.SaveLayoutToXml(BelteTixMain.bizimUser.UserCode + this.Name + "Temp1.xml");
                System.IO.StreamReader reader = new System.IO.StreamReader(BelteTixMain.bizimUser.UserCode + this.Name + "Temp1.xml");
                bookM.XmlData = reader.ReadToEnd();
                reader.Close();

                var ret = BelteTixMain.rClient.UpdatePivotReport(bookM);
                Cursor = Cursors.Default;
                if (ret.ErrorType != ReturnMessageType.Successful)
                {
                    XtraMessageBox.Show(this, ret.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                popupControlContainer3.Visible = false;
                // After a successful save, the popup closes and the list is reloaded, filtered to
                // this form's category.
                pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
            }
            else
            {
                // A new record takes its Code and Remark from the popup fields, with State.Added.
                var bookM = new PivotReport();
                bookM.Code = codeTextEdit.Text;
                bookM.Remark = remarkTextEdit.Text;
                bookM.State = State.Added;
                bookM.Category = category;
                bookM.UserCode = BelteTixMain.bizimUser.UserCode;

                gridControl1.MainView.SaveLayoutToXml(BelteTixMain.bizimUser.UserCode + this.Name + "Temp1.xml");
                System.IO.StreamReader reader = new System.IO.StreamReader(BelteTixMain.bizimUser.UserCode + this.Name + "Temp1.xml");
                bookM.XmlData = reader.ReadToEnd();
                reader.Close();
                var ret = BelteTixMain.rClient.UpdatePivotReport(bookM);
                Cursor = Cursors.Default;
                if (ret.ErrorType != ReturnMessageType.Successful)
                {
                    XtraMessageBox.Show(this, ret.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                popupControlContainer3.Visible = false;
                pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
            }
            // These are cleared only after a successful save. Error paths return earlier and leave
            // the text in place for another try.
            codeTextEdit.Text = string.Empty;
            remarkTextEdit.Text = string.Empty;
        }

        /// <summary>
        /// The toolbar save uses the same routine as the popup's save button.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UpdateGridLoyat();
        }
        void barEditItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }
        /// <summary>
        /// Hides the popup without saving, and the field contents stay as they are.
        /// </summary>
        void simpleButton5_Click(object sender, EventArgs e)
        {
            popupControlContainer3.Hide();


        }
        /// <summary>
        /// Saves through the same confirmation and branch logic as the toolbar button.
        /// </summary>
        void simpleButton6_Click(object sender, EventArgs e)
        {
            UpdateGridLoyat();
        }
        /// <summary>
        /// Applies the layout chosen in barEditItem1, and sender must be that BarEditItem. An empty
        /// value is written back as 0. Any nonzero RecId restores that record's saved XML, and 0
        /// relocalizes the form and reloads its default grid.
        /// </summary>
        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            
            var Item = sender as DevExpress.XtraBars.BarEditItem;
            if (Item.EditValue == null || Item.EditValue.ToString() == "")
            {
                Item.EditValue = 0;
            }
            
           
            if (Convert.ToInt32(Item.EditValue) != 0)
            {
                var bookM = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(Item.EditValue));
                if (bookM == null) return;
                // A record without XmlData leaves the current layout as it is.
                if (bookM.XmlData != null)
                {
                    // XmlData is held as text, so it is turned into UTF-8 bytes to give
                    // RestoreLayoutFromStream a stream to read.
                    byte[] bytes = Encoding.UTF8.GetBytes(bookM.XmlData);
                    MemoryStream stream = new MemoryStream(bytes);
                    gridControl1.MainView.RestoreLayoutFromStream(stream);


                }
            }
            else
            {
                FormExtensions.localize(this, false, this.Name);
                BelteTixMain.loadGrid(this.Name, gridControl1);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, and the base class
        /// runs its own cleanup last in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
