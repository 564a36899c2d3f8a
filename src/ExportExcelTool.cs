/*
 * Gathers static helpers for DevExpress WinForms screens: editor and grid defaults, lookup column
 * editors, footer sums, settings under HKCU\Software\BelteTix, a progress dialog shown from a
 * worker task, and Excel export and import through Office automation. The two Excel writers place
 * each DataTable of a DataSet on one sheet as a header row plus data rows, leave blank rows
 * between tables, and then show Excel to the user. ExportDocument and GetExcelColums bind data to
 * a hidden grid so they can read or filter the columns it creates. ExportDocument consumes the
 * static ShownColumEdit array, so callers set it before each call. ShowWait's start and stop calls
 * share the static ts/ct pair.
 */
namespace BelteTix
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;
    using System.Collections.Generic;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraTab;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.Utils;

    internal static partial class ExportExcelTool
    {

        /// <summary>
        /// Holds the task started by the last ShowWait(true); nothing in this class awaits it.
        /// </summary>
        public static Task t1;

        /// <summary>
        /// Field names to keep visible in the next ExportDocument call. Null or empty exports every
        /// column, and ExportDocument sets it back to null, so it must be set again before each
        /// export.
        /// </summary>
        public static string[] ShownColumEdit;
       
        /// <summary>
        /// Shared by both ShowWait branches: a start captures ct for its dialog task, and a stop
        /// cancels ts and then replaces both, so a cancel reaches only tasks started with the old
        /// token.
        /// </summary>
        public static CancellationTokenSource ts = new CancellationTokenSource();
        public static CancellationToken ct = ts.Token;

        /// <summary>
        /// Reads the editor's DateTime property; the Convert call returns a DateTime unchanged.
        /// </summary>
        public static DateTime todatetime(this DateEdit value)
        {
            return Convert.ToDateTime(value.DateTime);
        }

        /// <summary>
        /// When EditValue is null or empty, writes "0" back into the editor, so the control holds
        /// zero afterwards and 0 is returned. Text that Convert.ToInt32 cannot parse throws.
        /// </summary>
        public static int GetValueInt(this LookUpEdit value)
        {
            if (string.IsNullOrEmpty(Convert.ToString(value.EditValue)))
            {
                value.EditValue = "0";
            }
            return Convert.ToInt32(value.EditValue);
        }

        /// <summary>
        /// Puts a Sum summary on the named column, shown in the view footer, which Change turns on
        /// for grid views. 1234.5 displays as 1,234.50 under a culture with comma grouping and a
        /// dot decimal. A name not in Columns yields null, and the call throws.
        /// </summary>
        public static void AddSummary(this GridView view, string colum)
        {
            view.Columns[colum].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            view.Columns[colum].SummaryItem.DisplayFormat = "{0:#,##0.00}";
        }

        /// <summary>
        /// Same steps as the GridView overload, for banded views.
        /// </summary>
        public static void AddSummary(this BandedGridView view, string colum)
        {
            view.Columns[colum].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            view.Columns[colum].SummaryItem.DisplayFormat = "{0:#,##0.00}";
        }

        /// <summary>
        /// Builds a lookup editor over data with two columns: the value field, captioned Kodu and
        /// hidden unless ShowValueMember is set, and the display field, captioned Adı and shown by
        /// default. It assigns the editor to column filedname and registers it in the grid's
        /// RepositoryItems so the grid control holds it. Caption replaces the column caption only
        /// when it is not null or empty.
        /// </summary>
        public static void InitGrid(GridView mainView, object data, string valuemember, string displaymember, string filedname, string Caption, bool ShowValueMember = false, bool ShowDisplayMember = true)
        {
            mainView.DataController.AllowIEnumerableDetails = true;
            var repositoryItemLookUp = new RepositoryItemLookUpEdit();
            repositoryItemLookUp.BeginInit();
            repositoryItemLookUp.DataSource = data;
            repositoryItemLookUp.DisplayMember = displaymember;
            repositoryItemLookUp.Name = "repositoryItemLookU";
            repositoryItemLookUp.ValueMember = valuemember;
            repositoryItemLookUp.NullText = "";
            LookUpColumnInfo lui_Kodu = new LookUpColumnInfo { Visible = ShowValueMember, Caption = "Kodu", FieldName = valuemember };
            LookUpColumnInfo lui_Adi = new LookUpColumnInfo { Visible = ShowDisplayMember, Caption = "Adı", FieldName = displaymember };
            repositoryItemLookUp.Columns.Add(lui_Kodu);
            repositoryItemLookUp.Columns.Add(lui_Adi);

            // filedname must name an existing column; otherwise Columns returns null and this line
            // throws.
            mainView.Columns[filedname].ColumnEdit = repositoryItemLookUp;

            if (!String.IsNullOrEmpty(Caption))
            {
                mainView.Columns[filedname].Caption = Caption;
            }
            mainView.GridControl.RepositoryItems.Add(repositoryItemLookUp);
            repositoryItemLookUp.EndInit();
        }

        /// <summary>
        /// Same steps as the GridView overload, for a banded view.
        /// </summary>
        public static void InitGrid(BandedGridView mainView, object data, string valuemember, string displaymember, string filedname, string Caption, bool ShowValueMember = false, bool ShowDisplayMember = true)
        {
            mainView.DataController.AllowIEnumerableDetails = true;
            var repositoryItemLookUp = new RepositoryItemLookUpEdit();
            repositoryItemLookUp.BeginInit();
            repositoryItemLookUp.DataSource = data;
            repositoryItemLookUp.DisplayMember = displaymember;
            repositoryItemLookUp.Name = "repositoryItemLookU";
            repositoryItemLookUp.ValueMember = valuemember;
            repositoryItemLookUp.NullText = "";
            LookUpColumnInfo lui_Kodu = new LookUpColumnInfo { Visible = ShowValueMember, Caption = "Kodu", FieldName = valuemember };
            LookUpColumnInfo lui_Adi = new LookUpColumnInfo { Visible = ShowDisplayMember, Caption = "Adı", FieldName = displaymember };
            repositoryItemLookUp.Columns.Add(lui_Kodu);
            repositoryItemLookUp.Columns.Add(lui_Adi);

            mainView.Columns[filedname].ColumnEdit = repositoryItemLookUp;

            if (!String.IsNullOrEmpty(Caption))
            {
                mainView.Columns[filedname].Caption = Caption;
            }
            mainView.GridControl.RepositoryItems.Add(repositoryItemLookUp);
            repositoryItemLookUp.EndInit();
        }

        /// <summary>
        /// Builds the same two-column lookup editor without touching any view; the caller must
        /// assign it to a column and register it with a grid.
        /// </summary>
        public static RepositoryItemLookUpEdit InitGrid(object data, string valuemember, string displaymember, string filedname, string Caption, bool ShowValueMember = false, bool ShowDisplayMember = true)
        {
            var repositoryItemLookUp = new RepositoryItemLookUpEdit();
            repositoryItemLookUp.BeginInit();
            repositoryItemLookUp.DataSource = data;
            repositoryItemLookUp.DisplayMember = displaymember;
            repositoryItemLookUp.Name = "repositoryItemLookU";
            repositoryItemLookUp.ValueMember = valuemember;
            repositoryItemLookUp.NullText = "";
            LookUpColumnInfo lui_Kodu = new LookUpColumnInfo { Visible = ShowValueMember, Caption = "Kodu", FieldName = valuemember };
            LookUpColumnInfo lui_Adi = new LookUpColumnInfo { Visible = ShowDisplayMember, Caption = "Adı", FieldName = displaymember };
            repositoryItemLookUp.Columns.Add(lui_Kodu);
            repositoryItemLookUp.Columns.Add(lui_Adi);

            repositoryItemLookUp.EndInit();

            return repositoryItemLookUp;
        }

        /// <summary>
        /// Returns the trimmed stored string for ParamName under HKCU\Software\BelteTix. If the
        /// name is absent, it first stores value as the default and returns it. For example, a
        /// first call with "Theme" and "Dark" writes and returns "Dark"; later calls return
        /// whatever is stored by then.
        /// </summary>
        public static string LoadRegedit(string ParamName,string value) 
        {
            string Key = value;
            // OpenSubKey returns null if HKCU\Software\BelteTix does not exist, so this key must
            // already be there before calling.
            string[] x;
            using (var rk = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix"))
                x = rk.GetValueNames();
            // Enumerable.Contains compares the name array with ParamName as exact strings.
            if (!x.Contains(ParamName))
            {
                // Writing needs the key opened writable, hence a second OpenSubKey with true.
                using (var rk = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true))
                    rk.SetValue(ParamName, value);
            }
            else
            {
                // ToString turns non-string registry values, such as DWORDs, into text before
                // trimming.
                using (var rk = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix"))
                    Key = rk.GetValue(ParamName).ToString().Trim();
            }

            return Key;
        }

        /// <summary>
        /// Creates or overwrites ParamName under HKCU\Software\BelteTix. Like LoadRegedit, it needs
        /// the key to exist already, because OpenSubKey returns null for a missing key.
        /// </summary>
        public static void SetRegedit(string ParamName, string value)
        {
            string[] x;
            using (var rk = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix"))
                x = rk.GetValueNames();
            using (var rk = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true))
                rk.SetValue(ParamName, value);
        }
        /// <summary>
        /// Scans Application.OpenForms for a form whose Name equals formAdi, activates the first
        /// match, and reports whether one was found.
        /// </summary>
        private static bool formbul(string formAdi)
        {
            bool adetkontrol = false;
            foreach (Form frm in Application.OpenForms)
                if (frm.Name == formAdi)
                {
                    adetkontrol = true;
                    frm.Activate();
                    break;
                }
            return adetkontrol;
        }

        /// <summary>
        /// With true, starts a task that shows a new ProgessDialog modally, unless the token
        /// captured at call time is already cancelled or a form named ProgessDialog is already
        /// open. With false, cancels that token, closes an open dialog on its own thread, and
        /// always swaps in a fresh token source so the next start is not cancelled at once.
        /// </summary>
        public static void ShowWait(bool stopit)
        {
            if (stopit)
            {
                // Copied now so the task checks the token of this start, not whatever ct holds by
                // the time the task runs.
                CancellationToken token = ct;
                t1= Task.Factory.StartNew(() =>
              {
                  if (token.IsCancellationRequested)
                  {
                      return;
                  }
                  else
                  {
                      // Keeps it to one dialog: a start while one is open returns without creating
                      // another.
                      if (formbul("ProgessDialog"))
                          return;
                      // Stored in BelteTixMain.oProgress so the stop branch can reach the dialog
                      // to close it.
                      BelteTixMain.oProgress = new ProgessDialog();
                      BelteTixMain.oProgress.TopMost = true;
                      BelteTixMain.oProgress.BringToFront();
                      // ShowDialog blocks this task's thread until the dialog closes, so t1 stays
                      // unfinished while the dialog is up.
                      BelteTixMain.oProgress.ShowDialog();
                  }
              });
            }
            else
            {
                // Errors from cancelling or closing are discarded by the empty catch; the finally
                // block still renews the token source.
                try
                {
                    // A cancel that lands before the task runs makes it return at the token check
                    // without showing anything.
                    ts.Cancel();
                    if (formbul("ProgessDialog"))
                    {
                        // The dialog was created on the task's thread, so Close is marshalled to
                        // that thread through Invoke.
                        BelteTixMain.oProgress.Invoke(new Action(BelteTixMain.oProgress.Close));
                    }
                }
                catch { }
                finally
                {
                    ts = new CancellationTokenSource();
                    ct = ts.Token;
                }
            }
        }

        /// <summary>
        /// Holds the list built by the latest GetExcelColums call; each call replaces it with a new
        /// list.
        /// </summary>
        public static List<ExcelColums> ShownColums= new List<ExcelColums>();

        /// <summary>
        /// Returns one caption/field-name pair per column, in column order. With ogrid given, its
        /// columns are read, hidden ones included. With ogrid null, DataList is bound to a
        /// temporary hidden grid on winForm and the columns it creates are read; the grid is then
        /// removed and disposed.
        /// </summary>
        public static List<ExcelColums> GetExcelColums(object DataList, GridView ogrid, Form winForm)
        {
            ShownColums = new List<ExcelColums>();

             if (ogrid==null)
             {
                 GridControl ExportWinControl = new GridControl(); //Form
                 GridView ExportView = new GridView();
                 ((System.ComponentModel.ISupportInitialize)(ExportWinControl)).BeginInit();
                 ((System.ComponentModel.ISupportInitialize)(ExportView)).BeginInit();
                 ExportWinControl.MainView = ExportView;
                 ExportWinControl.Name = "xExportGridControl";
                 ExportWinControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                 ExportView});

                 ExportView.GridControl = ExportWinControl;
                 ExportView.Name = "xExportGridView";

                 // The hidden grid is added to winForm while its columns are read.
                 winForm.Controls.Add(ExportWinControl);

                 ((System.ComponentModel.ISupportInitialize)(ExportWinControl)).EndInit();
                 ((System.ComponentModel.ISupportInitialize)(ExportView)).EndInit();

                 // Binding after EndInit lets the view create columns for the data's fields, and
                 // the loop below reads those columns.
                 ExportWinControl.DataSource = DataList;
                 ExportWinControl.Visible = false;

                 foreach (GridColumn item in ExportView.Columns)
                 {
                     ExcelColums excel = new ExcelColums();
                     excel.DisplayMember = item.Caption;
                     excel.ValueMember = item.FieldName;
                     ShownColums.Add(excel);
                 }
                 // Removing the grid before Dispose leaves winForm's control list as it was before
                 // the call.
                 winForm.Controls.Remove(ExportWinControl);
                 ExportWinControl.Dispose();
             }
             else
             {
                 foreach (GridColumn item in ogrid.Columns)
                 {
                     ExcelColums excel = new ExcelColums();
                     excel.DisplayMember = item.Caption;
                     excel.ValueMember = item.FieldName;
                     ShownColums.Add(excel);
                 }
             }

            return ShownColums;
        }

        /// <summary>
        /// Writes one value into rg and formats it: it blanks four fixed range texts, optionally
        /// wraps and merges, and sets width, font, alignment, fill and black borders. LocasyonH
        /// takes "C", "R" or "L" and LocasyonV takes "C", "T" or "B"; any other text leaves that
        /// alignment as it was. An Interior of Color.White means no fill is set.
        /// </summary>
        public static void SetColums(object Value2, Excel.Range rg, bool Merge, int FontSize,bool Bold,Color Interior,string LocasyonH,string LocasyonV,Color FontColor,int ColumnWidth,bool WrapText = false)
        {
            // object.Equals compares a string Value2 by content, so these texts print as blank
            // cells. The date pairs use the 1900-01-01 and 2099-12-31 bounds that Change gives
            // DateEdit controls.
            if (object.Equals(Value2, "0-0"))
                Value2 = "";
            if (object.Equals(Value2, "31.12.2099-01.01.1900"))
                Value2 = "";
            if (object.Equals(Value2, "01.01.1900-31.12.2099"))
                Value2 = "";
            if (object.Equals(Value2, "01.01.0001-01.01.0001"))
                Value2 = "";

            if (WrapText)
            {
                rg.WrapText = true;
            }

            rg.Orientation = 0;
            rg.AddIndent = false;
            rg.IndentLevel = 0;
            rg.ShrinkToFit = false;
            rg.MergeCells = Merge;
            // Merge with Type.Missing joins the whole range into a single cell.
            if (Merge)
                rg.Merge(System.Type.Missing);
            rg.Value2 = Value2;
            
            // ColumnWidth applies to every column the range spans, measured in characters of the
            // standard font.
            rg.ColumnWidth = ColumnWidth;
            
            rg.Font.Bold = Bold;
            rg.Font.Size = FontSize;

            if (LocasyonH == "C")
            {
                rg.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            }
            if (LocasyonH == "R")
            {
                rg.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
            }
            if (LocasyonH == "L")
            {
                rg.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            }

            if (LocasyonV == "C")
            {
                rg.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            }
            if (LocasyonV == "T")
            {
                rg.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            }
            if (LocasyonV == "B")
            {
                rg.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
            }
            if (Interior != Color.White)
            {
                rg.Interior.Color = Interior;
            }
            rg.Font.Color = FontColor;
            rg.Borders.Color=Color.Black;
        }

        /// <summary>
        /// Writes every table of oset onto the active sheet of a new workbook, stacked vertically.
        /// Each table is a header row plus data rows, sent to Excel in one array assignment;
        /// afterwards the columns are autofitted and Excel is shown. On any error, Excel quits
        /// without prompts, its COM object is released, and a new exception carrying only the
        /// original message is thrown.
        /// </summary>
        public static void ExportToExcel(DataSet oset)
        {
            int Base = 1;

            //Excel uygulaması ile aktif çalışma sayfa objelerini oluşturalım.
            Excel.Application xlApp = new Excel.Application();
            xlApp.Workbooks.Add(System.Type.Missing);
            Excel._Worksheet xlWSheet = xlApp.ActiveSheet;
            // Every cell of the sheet gets plum borders first; each table's range is set to black
            // borders below.
            xlWSheet.Cells.Borders.Color = Color.Plum;

            // range tanımı
            int tableRow = 0, tableColumn = 0, j = 0;

            try
            {

                int tableno = 0;
                foreach (DataTable oTable in oset.Tables)
                {
                    tableno = tableno + 1;
                    // j is raised by one before it picks the start row, so the first table, with j
                    // at 0, starts on row 1.
                    j = j + 1;
                    // Tablo sütun başlıklarını ekleyelim
                    object[,] rowValue = new object[oTable.Rows.Count + 1, oTable.Columns.Count];

                    // Sütun başlıklarını ekleyelim
                    for (int iCols = 0; iCols < oTable.Columns.Count; iCols++)
                    {
                        // Row 0 of the array is the header: column names with underscores turned
                        // into spaces, so Unit_Price shows as "Unit Price".
                        rowValue[tableRow, tableColumn] = Convert.ToString(oTable.Columns[iCols].ColumnName??"").Replace('_', ' '); tableColumn++;
                    }
                    tableColumn = 0;

                    // Table hücrelerini ekleyelim
                    for (int iRows = 0; iRows < oTable.Rows.Count; iRows++)
                    {

                        for (int iCols = 0; iCols < oTable.Columns.Count; iCols++)
                        {
                            // A value whose text contains "System." is left null in the array, so
                            // values that print as a .NET type name, such as System.Byte[], come
                            // out empty. DBNull converts to "" and passes through as an empty
                            // cell.
                            if (!(Convert.ToString(oTable.Rows[iRows][iCols]).Contains("System.")))
                            {
                                // DateTime values are written as text in the current culture's
                                // short date pattern, not as Excel dates.
                                if (oTable.Rows[iRows][iCols].GetType() == typeof(DateTime))
                                {
                                    string t = Convert.ToDateTime(oTable.Rows[iRows][iCols]).ToShortDateString();
                                    // tableRow + 1 skips the header row; tableRow counts data rows
                                    // and is reset to 0 after each table.
                                    rowValue[tableRow + 1, iCols] = t;
                                }
                                else
                                {
                                    rowValue[tableRow + 1, iCols] = oTable.Rows[iRows][iCols];
                                }
                            }
                        }
                        tableRow++;
                    }
                    tableRow = 0;

                    // The first table starts at row 1; each later table starts at j, which the
                    // previous pass set to that table's start row plus its row count plus 2 plus splitcnt, leaving
                    // blank rows between blocks.
                    Excel.Range start = xlWSheet.Range["A" + (j).ToString(), "A" + (j).ToString()];//baştan 1 kayma yapayacak
                    // For the first table, the end cell's row is Rows.Count + 1, covering the
                    // header and data from row 1; a 10-row, 4-column table fills A1:D11.
                    Excel.Range end = xlWSheet.Cells[oTable.Rows.Count + 1, oTable.Columns.Count];
                    if (tableno >= 2)
                    {
                        // From the second table on, the end row is counted from this table's start
                        // row j, so the range covers its header and data rows.
                        end = xlWSheet.Cells[j + oTable.Rows.Count, oTable.Columns.Count];
                    }
                    Excel.Range chartRange = xlWSheet.Range[start, end];

                    // Hücre Formatlarını belirleyelim
                    chartRange.Borders.Color = Color.Black;
                    chartRange.Font.Size = 10;// kodlamadaki fonta göre excel size aynalanır.
                    chartRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    chartRange.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    chartRange.WrapText = false;
                    // Hücreler dizisini hücrelere aktaralım.
                    chartRange.Value2 = rowValue;

                    // splitcnt is a shared field zeroed here. Whatever it holds after the single
                    // call to GetSplitChar adds rows to the gap below this table.
                    splitcnt = 0;
                    for (int i = 0; i < 1; i++)
                    {
                        GetSplitChar(oTable);
                    }
                    // Next start row: for a first table of 10 rows with splitcnt 0, the next block
                    // begins at row 13.
                    j = j + oTable.Rows.Count + 2 + (splitcnt);
                }

                // AutoFit on the application's Columns sizes the active sheet's columns to their
                // contents.
                xlApp.Columns.AutoFit();

                // On success, Excel is made visible and left open for the user; this method does
                // not save, close or release it.
                xlApp.Visible = true;
            }
            catch (Exception ex)
            {
                // DisplayAlerts false lets Quit close the unsaved workbook without a save prompt.
                xlApp.DisplayAlerts = false;
                xlApp.Quit();
                // ReleaseComObject drops this process's reference to the Excel application object.
                if (Marshal.IsComObject(xlApp)) Marshal.ReleaseComObject(xlApp);
                throw new Exception("ExportToExcel: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the same stacked layout cell by cell instead of through one array, with
        /// light-blue header cells and black borders on written cells. Base is the current table's
        /// header row: a 3-row table puts its header on row 1 and its data on rows 2 to 4, and the
        /// next header goes on row 6 after one blank row.
        /// </summary>
        public static void ExportToExcel2(DataSet oset)
        {
            int Base = 1;

            //Excel uygulaması ile aktif çalışma sayfa objelerini oluşturalım.
            Excel.Application xlApp = new Excel.Application();
            xlApp.Workbooks.Add(System.Type.Missing);
            Excel._Worksheet xlWorkSheet = xlApp.ActiveSheet;
            xlWorkSheet.Cells.Borders.Color = Color.White;
            try
            {
                foreach (DataTable table in oset.Tables)
                {
                    // A null or column-less table stops the export with an exception, which the
                    // catch below wraps again.
                    if (table == null || table.Columns.Count == 0)
                        throw new Exception("ExportToExcel: Null or empty input table!\n");

                    // Sütun başlıklarını ekleyek
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        // Each cell assignment is a separate COM call, so large tables take more
                        // calls than the single array write in ExportToExcel.
                        xlWorkSheet.Cells[Base, i + 1] = table.Columns[i].ColumnName;
                        xlWorkSheet.Cells[Base, i + 1].Borders.Color = Color.Black;
                        xlWorkSheet.Cells[Base, i + 1].Interior.Color = Color.LightBlue;
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        for (int j = 0; j < table.Columns.Count; j++)
                        {
                            // As in ExportToExcel, values whose text contains "System." are
                            // skipped, leaving the cell empty. Other values, DateTime included, go
                            // to Excel as objects.
                            if (!(Convert.ToString(table.Rows[i][j]).Contains("System.")))
                            {
                                xlWorkSheet.Cells[Base + 1, j + 1] = table.Rows[i][j];
                                xlWorkSheet.Cells[Base + 1, j + 1].Borders.Color = Color.Black;
                            }
                        }
                        // Base moves down one row per data row, so after the loop it points at the
                        // last data row.
                        Base++;
                    }
                    // Adding 2 leaves one blank row before the next table's header.
                    Base = Base + 2;
                }
                xlApp.Columns.AutoFit();
                xlApp.Visible = true;
            }
            catch (Exception ex)
            {
                // This catch only wraps the message text in a new exception.
                throw new Exception("ExportToExcel: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Binds DataList to a hidden grid placed on winForm and limits the visible columns to
        /// ShownColumEdit when that array has entries. It then passes the grid and type to
        /// winForm.Export2AnyDocument.
        /// </summary>
        public static void ExportDocument(Form winForm, object DataList,string type)
        {
            GridControl ExportWinControl = new GridControl(); //Form
            GridView ExportView = new GridView();
            ((System.ComponentModel.ISupportInitialize)(ExportWinControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ExportView)).BeginInit();
            ExportWinControl.MainView = ExportView;
            ExportWinControl.Name = "ExportGridControl";
            ExportWinControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                 ExportView});

            ExportView.GridControl = ExportWinControl;
            ExportView.Name = "ExportGridView";

            winForm.Controls.Add(ExportWinControl);

            ((System.ComponentModel.ISupportInitialize)(ExportWinControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ExportView)).EndInit();

            ExportWinControl.DataSource = DataList;
            ExportWinControl.Visible = false;

            if (ShownColumEdit != null)
            {
                if (ShownColumEdit.Count() > 0)
                {
                    // All columns are hidden first, and only those whose trimmed FieldName equals
                    // a trimmed entry are shown again. Matching is case-sensitive, and entries
                    // with no matching column are ignored.
                    foreach (GridColumn item in ExportView.Columns)
                    {
                        item.Visible = false;
                    }

                    foreach (var col in ShownColumEdit)
                    {
                        foreach (GridColumn item in ExportView.Columns)
                        {
                            if (item.FieldName.Trim() == col.Trim())
                            {
                                item.Visible = true;
                            }
                        }
                    }
                }
            }
            // Cleared before exporting, so a later call without setup exports every column.
            ShownColumEdit = null;
            winForm.Export2AnyDocument(type, ExportWinControl);
        }

        /// <summary>
        /// Applies Change to each direct control of form and to the children of any PanelControl,
        /// GroupControl, DockPanel (through its ControlContainer children) or XtraTabControl page
        /// among them. Only those two levels are visited, and GetType matches types exactly, so
        /// subclasses of these containers are not entered. Each run adds another combo button and
        /// ButtonClick handler to matching editors, so a form should go through this only once.
        /// </summary>
        public static void ChangeControlDefaults(XtraForm form)
        {
            foreach (Control item in form.Controls)
            {
                // With a Control argument, this call binds to the single-parameter extension
                // overload, which goes straight to Change rather than back into this method.
                ChangeControlDefaults(item);

                if (item.GetType() == typeof(PanelControl))
                {
                    foreach (Control child in ((PanelControl)item).Controls)
                    {
                        ChangeControlDefaults(child);
                    }
                }

                if (item.GetType() == typeof(GroupControl))
                {
                    foreach (Control child in ((GroupControl)item).Controls)
                    {
                        ChangeControlDefaults(child);
                    }
                }

                if (item.GetType() == typeof(DockPanel))
                {
                    foreach (Control child in ((DockPanel)item).Controls)
                    {
                        // Each child of a DockPanel is cast to ControlContainer; any other child
                        // type throws InvalidCastException here.
                        foreach (Control child2 in ((ControlContainer)child).Controls)
                        {
                            ChangeControlDefaults(child2);
                        }
                    }
                }

                if (item.GetType() == typeof(DevExpress.XtraTab.XtraTabControl))
                {
                    foreach (Control child in ((DevExpress.XtraTab.XtraTabControl)item).TabPages)
                    {

                        // Each tab page's own controls are processed; the page itself is not
                        // passed to Change.
                        foreach (Control child2 in ((DevExpress.XtraTab.XtraTabPage)child).Controls)
                        {
                            ChangeControlDefaults(child2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies Change to Owner only when its exact type is one of the enabled kinds. For a
        /// GridControl, Change runs once per matching view in Views, and each run sets the same
        /// options on all its plain and banded views.
        /// </summary>
        public static void ChangeControlDefaults(Control Owner,bool Grid,bool BangGrid,bool DateEdit, bool SpinEdit, bool LookUpEdit, bool SearchLookUpEdit)
        {
            if (LookUpEdit)
            {
                if (Owner.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                {
                    Change(Owner);
                }
            }

            if (SearchLookUpEdit)
            {
                if (Owner.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit))
                {
                    Change(Owner);
                }
            }

            if (DateEdit)
            {
                if (Owner.GetType() == typeof(DevExpress.XtraEditors.DateEdit))
                {
                    Change(Owner);
                }
            }

            if (SpinEdit)
            {
                if (Owner.GetType() == typeof(DevExpress.XtraEditors.SpinEdit))
                {
                    Change(Owner);
                }
            }

            if (BangGrid || Grid)
            {
                if (Owner.GetType() == typeof(GridControl))
                {
                    foreach (var item in ((GridControl)Owner).Views)
                    {
                        if (Grid)
                        {
                            if (item.GetType() == typeof(DevExpress.XtraGrid.Views.Grid.GridView))
                            {
                                Change(Owner);
                            }
                        }
                        if (BangGrid)
                        {
                            if (item.GetType() == typeof(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView))
                            {
                                Change(Owner);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Applies Change to a single control; a control of any type not listed in Change is left
        /// as it is.
        /// </summary>
        public static void ChangeControlDefaults(this Control Owner)
        {
            Change(Owner);
        }

        /// <summary>
        /// Sets defaults by exact type. SpinEdit loses its buttons, and DateEdit is limited to
        /// 1900-01-01 through 2099-12-31 with an advancing-caret mask. The lookup editors and
        /// ComboBoxEdit get an empty NullText, and ComboBoxEdit loses typing so only list items can
        /// be picked. These editors, DateEdit included, also gain an extra Combo button wired to
        /// the shared ButtonClick handler. Plain and banded grid views become read-only, without
        /// master-detail or column auto-width, with the footer shown and the group panel hidden.
        /// </summary>
        private static void Change(Control Owner)
        {
            if (Owner.GetType() == typeof(DevExpress.XtraEditors.SpinEdit))
            {
                ((DevExpress.XtraEditors.SpinEdit)Owner).Properties.Buttons.Clear();
            }

            if (Owner.GetType() == typeof(DateEdit))
            {
                ((DateEdit)Owner).Properties.MinValue = new DateTime(1900, 1, 1);
                ((DateEdit)Owner).Properties.MaxValue = new DateTime(2099, 12, 31);
                ((RepositoryItemButtonEdit)((DateEdit)Owner).Properties).Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                ((RepositoryItemTextEdit)((DateEdit)Owner).Properties).Mask.MaskType = MaskType.DateTimeAdvancingCaret;
                ((ButtonEdit)(DateEdit)Owner).ButtonClick += ButtonClick;
            }

            if (Owner.GetType() == typeof(LookUpEdit))
            {
                ((LookUpEdit)Owner).Properties.NullText = "";
                ((RepositoryItemButtonEdit)((LookUpEdit)Owner).Properties).Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                ((ButtonEdit)(LookUpEdit)Owner).ButtonClick += ButtonClick;
            }

            if (Owner.GetType() == typeof(SearchLookUpEdit))
            {
                ((SearchLookUpEdit)Owner).Properties.NullText = "";
                ((RepositoryItemButtonEdit)((SearchLookUpEdit)Owner).Properties).Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                ((ButtonEdit)(SearchLookUpEdit)Owner).ButtonClick += ButtonClick;
            }

            if (Owner.GetType() == typeof(GridLookUpEdit))
            {
                ((GridLookUpEdit)Owner).Properties.NullText = "";
                ((RepositoryItemButtonEdit)((GridLookUpEdit)Owner).Properties).Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                ((ButtonEdit)(GridLookUpEdit)Owner).ButtonClick += ButtonClick;
            }

            if (Owner.GetType() == typeof(ComboBoxEdit))
            {
                ((ComboBoxEdit)Owner).Properties.NullText = "";
                ((RepositoryItemButtonEdit)((ComboBoxEdit)Owner).Properties).TextEditStyle = TextEditStyles.DisableTextEditor;
                ((RepositoryItemButtonEdit)((ComboBoxEdit)Owner).Properties).Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                ((ButtonEdit)(ComboBoxEdit)Owner).ButtonClick += ButtonClick;
            }

            if (Owner.GetType() == typeof(GridControl))
            {
                foreach (var item in ((GridControl)Owner).Views)
                {
                    if (item.GetType() == typeof(DevExpress.XtraGrid.Views.Grid.GridView))
                    {
                        ((DevExpress.XtraGrid.Views.Grid.GridView)item).OptionsBehavior.Editable = false;
                        ((DevExpress.XtraGrid.Views.Grid.GridView)item).OptionsDetail.EnableMasterViewMode = false;
                        ((DevExpress.XtraGrid.Views.Grid.GridView)item).OptionsView.ColumnAutoWidth = false;
                        ((DevExpress.XtraGrid.Views.Grid.GridView)item).OptionsView.ShowFooter = true;
                        ((DevExpress.XtraGrid.Views.Grid.GridView)item).OptionsView.ShowGroupPanel = false;
                    }
                    if (item.GetType() == typeof(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView))
                    {
                        ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)item).OptionsBehavior.Editable = false;
                        ((DevExpress.XtraGrid.Views.Grid.GridView)(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)item).OptionsDetail.EnableMasterViewMode = false;
                        ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)item).OptionsView.ColumnAutoWidth = false;
                        ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)item).OptionsView.ShowFooter = true;
                        ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)item).OptionsView.ShowGroupPanel = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the filled block from A1 as an object[,] boxed as object, which callers must
        /// cast back.
        /// </summary>
        public static object GetDataFromExcel(Microsoft.Office.Interop.Excel.Worksheet sayfa)
        {
            return GetExlData(sayfa);
        }
        
        /// <summary>
        /// Reads a fixed block of x rows and y columns from A1 without checking its content.
        /// </summary>
        public static object GetDataFromExcel(Microsoft.Office.Interop.Excel.Worksheet sayfa, int x, int y)
        {
            return GetExlData(sayfa, x, y);
        }


        private static object GetExlData(Excel.Worksheet sayfa)
        {
            // The row and column counts start at 1 and stop at the first null in row 1 and in
            // column 1, so each ends one past the last filled cell and is reduced by one before
            // the array is sized.
            int _y = 1, _x = 1;
            while (true)
            {
                if (sayfa.Cells[1, _y + 0].Value2 != null)
                    _y++;
                else
                    break;
            }
            while (true)
            {
                if (sayfa.Cells[_x + 0, 1].Value2 != null)
                    _x++;
                else
                    break;
            }
            _x--;
            _y--;
            // With A1:C1 and A1:A5 filled, _y stops at 4 and _x at 6, giving a 5-by-3 array. An
            // empty A1 gives a 0-by-0 array, and a gap in row 1 or column 1 ends that count early.
            object[,] objArray = new object[_x, _y];
            for (int j = 0; j < _y; j++)
            {
                for (int i = 0; i < _x; i++)
                {
                    // The array is zero-based while Cells is 1-based, so [i, j] holds row i+1,
                    // column j+1. Empty cells inside the block come back null, and each cell is a
                    // separate COM read.
                    objArray[i, j] = (sayfa.Cells[i + 1, j + 1] as Excel.Range).Value2;
                }
            }
            return objArray;
        }

        private static object GetExlData(Excel.Worksheet sayfa, int x, int y)
        {
            // An x or y of zero gives an empty array; a negative size throws OverflowException.
            object[,] objArray = new object[x, y];
            for (int j = 0; j < y; j++)
            {
                for (int i = 0; i < x; i++)
                {
                    objArray[i, j] = (sayfa.Cells[i + 1, j + 1] as Excel.Range).Value2;
                }
            }
            return objArray;
        }

        /// <summary>
        /// Makes the form behave like a fixed dialog: no icon or taskbar entry, centred on screen,
        /// no minimise or maximise boxes. KeyPreview makes the form's key events fire before those
        /// of the focused control.
        /// </summary>
        public static void SetForm(XtraForm Form)
        {
            Form.ShowIcon = false;
            Form.ShowInTaskbar = false;
            Form.StartPosition = FormStartPosition.CenterScreen;
            Form.KeyPreview = true;
            Form.MinimizeBox = false;
            Form.MaximizeBox = false;
        }

        /// <summary>
        /// The fully qualified name makes this call reach the class in Renlator.Library rather than
        /// bind back to this method.
        /// </summary>
        public static bool IsExcelInstall()
        {
            // Excel's automation library is asked, not the registry (no ProgIDs under Mono); the
            // automation server is not started.
            return Renlator.Library.ExportExcelTool.IsExcelInstall();
        }
    }

}
