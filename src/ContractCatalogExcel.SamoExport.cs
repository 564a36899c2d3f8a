/*
 * Exports contract prices from the service into a new Excel worksheet, with one block for each
 * hotel, room type and board combination; two small handlers clear group lookups, and a helper
 * formats dates. SamoFormat makes up to three fetch attempts, then builds each block as an object
 * array: a title row, a header row with one column per occupancy label, and one row per price
 * period. Each array is written to the sheet in a single range assignment, and the next block
 * starts directly below it. Two progress bars track groups and records. COM references are
 * released at the end; on any failure the Excel instance is quit and the exception rethrown.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        string nullDate(DateTime? tarih)
        {
            string Y = "";

            // Convert.ToDateTime turns a null value into DateTime.MinValue, which equals the first
            // sentinel, so a null date also gives an empty string, as do the other two sentinel
            // dates.
            if (Convert.ToDateTime(tarih) == new DateTime(1, 1, 1) || Convert.ToDateTime(tarih) == new DateTime(1900, 1, 1) || Convert.ToDateTime(tarih) == new DateTime(2099, 12, 31))
                Y = "";
            else
                Y = Convert.ToDateTime(tarih).ToShortDateString();
            return Y;
        }

        private void OperatorGrplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button reacts: the group lookup is cleared and hidden, and the
            // single-operator lookup is brought to the front in its place.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)(sender)).EditValue = null;
                OperatorGrplookUpEdit1.Visible = false;
                OperatorlookUpEdit2.BringToFront();
            }
        }

        private void OtelGrplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Same pattern as the operator handler: clearing the hotel group lookup hides it and
            // brings popHotel forward.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)(sender)).EditValue = null;
                OtelGrplookUpEdit1.Visible = false;
                popHotel.BringToFront();
            }
        }

        void SamoFormat(List<int> hotel, List<int> opList, int season, int curr, short buysale)
        {

            var TourDateBegin1 = Convert.ToDateTime(TourDateBegin.EditValue);
            var TourDateEnd1 = Convert.ToDateTime(TourDateEnd.EditValue);

            List<SpoExcelObject> objeler = new List<SpoExcelObject>();
            // The call is retried only when it throws or returns no rows. Exceptions are
            // swallowed, so if all three attempts fail, the export continues with whatever list
            // was last assigned, possibly empty.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    // When checkEdit4 is checked, both extra date arguments are today; otherwise
                    // both are the year-1 date.
                    objeler = BelteTixMain.rClient.GetContractExcel(
                            TourDateBegin1, TourDateEnd1,
                            hotel, opList,
                            season, curr, buysale,
                            checkEdit4.Checked == true ? DateTime.Today : new DateTime(1, 1, 1),
                            checkEdit4.Checked == true ? DateTime.Today : new DateTime(1, 1, 1),
                            RecBegin, RecEnd
                        );

                    if (objeler.Count > 0)
                        break;
                }
                catch { continue; }
            }
            object misValue = System.Reflection.Missing.Value;

            //Create COM Objects. Create a COM object for everything that is referenced
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            try
            {
            Microsoft.Office.Interop.Excel.Workbooks workbooks = excelApp.Workbooks;
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = workbooks.Add(misValue);
            Microsoft.Office.Interop.Excel.Sheets sheets = excelWorkbook.Worksheets;
            Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)sheets.get_Item(1);


            int reNo = 1;

            Microsoft.Office.Interop.Excel.Range chartRange1, chartRange2;


            // This is a deferred query over objeler, so both result.Count() and the foreach
            // evaluate the distinct hotel/room type/board triples.
            var result = objeler.GroupBy(cl => new { cl.HotelName, cl.RoomType, cl.Board }).Select(grp => new { grp.Key.HotelName, grp.Key.RoomType, grp.Key.Board });

            progressBarControl1.Visible = true;
            progressBarControl1.Properties.Maximum = result.Count();
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.Properties.Step = 1;


            progressBarControl2.Visible = true;

            foreach (var grup in result)
            {

                progressBarControl1.PerformStep();
                progressBarControl1.Update();
                progressBarControl1.Refresh();

                // The list is sorted by Adult, then Child, so the first pass below adds occupancy
                // columns in that order.
                var HotelList1 = objeler.Where(cl => cl.HotelName == grup.HotelName && cl.RoomType == grup.RoomType && cl.Board == grup.Board).ToList();



                HotelList1 = HotelList1.OrderBy(cl => cl.Adult).ThenBy(cl => cl.Child).ToList();

                // nc counts the distinct periods and sets the data rows. The array has nc+2 rows
                // (title row and header row, then periods) and 6+nacc columns, with the fixed
                // headers in columns 0–4.
                int nc = HotelList1.GroupBy(cl => cl.PeriodId).Count();
                int nacc = HotelList1.GroupBy(cl => cl.AccId).Count();

                int Cols = HotelList1.Count();
                int columns = 0;
                object[,] numArray = new object[nc + 2, 6 + nacc];

                numArray[0, 0] = grup.HotelName;
                numArray[1, 0] = "FROM";
                numArray[1, 1] = "TILL";
                numArray[1, 2] = "Room Type";
                numArray[1, 3] = "Meal";
                numArray[1, 4] = "Nights";

                progressBarControl2.Properties.Maximum = HotelList1.Count();
                progressBarControl2.Properties.Minimum = 0;
                progressBarControl2.Properties.Step = 1;


                // This first pass only fills header row 1 with occupancy labels in sorted order.
                // The second pass then finds each label already present and reuses its column.
                foreach (SpoExcelObject record in HotelList1)
                {
                    progressBarControl2.PerformStep();
                    progressBarControl2.Update();
                    progressBarControl2.Refresh();

                    string CA = string.Empty;

                    // AdultTypeList is indexed by Adult-1, so Adult=2 reads index 1. A null Adult
                    // goes through Convert.ToInt32(null), which gives 0, and so reads index 0.
                    CA = BelteTixMain.AdultTypeList[Convert.ToInt32(record.Adult == null ? (int?)null : record.Adult - 1)].Remark;

                    string CC = string.Empty;

                    // Reflection reads Child1Begin/Child1End up to ChildNBegin/ChildNEnd, so those
                    // properties must exist for every N up to Child. For Child=2 with ranges 0–2
                    // and 2–12, the suffix becomes "+2CHD(0-2)(2-12)".
                    for (int j = 1; j <= record.Child; j++)
                    {
                        var ChildBegin = record.GetType().GetProperty(string.Format("Child{0}Begin", j));
                        var ChildEnd = record.GetType().GetProperty(string.Format("Child{0}End", j));
                        CC += string.Format("({0}-{1})", ChildBegin.GetValue(record, null), ChildEnd.GetValue(record, null));
                    }

                    if (!string.IsNullOrEmpty(CC))
                        CC = string.Format("+{0}CHD{1}", record.Child, CC);

                    textEdit1.Text = CC;

                    string Children = CA + CC;
                    int a1 = 0;
                    // The scan starts at column 4, which already holds "Nights", so labels land
                    // from column 5 onward. It stops at the first empty header cell (claiming it
                    // for a new label) or at a cell whose trimmed text matches; a1 is then that
                    // column.
                    for (int a = 4; a < nacc + 6; a++)
                    {
                        if (numArray[1, a] == null)
                        {
                            columns = columns + 1;
                            a1 = a;
                            numArray[1, a1] = Children.Trim();
                            break;
                        }
                        else
                        {
                            if (numArray[1, a].ToString().Trim() == Children.Trim())
                            {
                                a1 = a;
                                break;
                            }
                        }
                    }

                }

                int? tarih = 0;
                string bo = "";
                string hotelName = "";

                // This list is not re-sorted and keeps the service's order. Rows are therefore
                // assumed to arrive grouped by period, room type and board.
                var HotelList = objeler.Where(cl => cl.HotelName == grup.HotelName && cl.RoomType == grup.RoomType && cl.Board == grup.Board).ToList();
                int g1 = 1;
                progressBarControl2.Properties.Maximum = HotelList.Count();
                progressBarControl2.Properties.Minimum = 0;
                progressBarControl2.Properties.Step = 1;
                foreach (SpoExcelObject record in HotelList)
                {
                    progressBarControl2.PerformStep();
                    progressBarControl2.Update();
                    progressBarControl2.Refresh();

                    textEdit1.Text = record.HotelName;

                    // A new row opens whenever period, board or room type differs from the
                    // previous record. g1 starts at 1, so the first data row is array row 2. The
                    // starting values of 0 and "" make the first record open a row unless it
                    // matches them.
                    if ((record.PeriodId != tarih) || (record.Board != bo) || (record.RoomType != hotelName))
                    {

                        g1 = g1 + 1;

                        tarih = record.PeriodId;
                        hotelName = record.RoomType;
                        bo = record.Board;

                        numArray[g1, 0] = record.BeginDate.ToShortDateString();
                        numArray[g1, 1] = record.EndDate.ToShortDateString();
                        numArray[g1, 2] = hotelName;
                        numArray[g1, 3] = bo;
                        // The Nights column is always written as 1.
                        numArray[g1, 4] = 1;
                    }

                    string CA = string.Empty;

                    CA = BelteTixMain.AdultTypeList[Convert.ToInt32(record.Adult == null ? (int?)null : record.Adult - 1)].Remark;

                    string CC = string.Empty;

                    for (int j = 1; j <= record.Child; j++)
                    {
                        var ChildBegin = record.GetType().GetProperty(string.Format("Child{0}Begin", j));
                        var ChildEnd = record.GetType().GetProperty(string.Format("Child{0}End", j));
                        CC += string.Format("({0}-{1})", ChildBegin.GetValue(record, null), ChildEnd.GetValue(record, null));
                    }

                    if (!string.IsNullOrEmpty(CC))
                        CC = string.Format("+{0}CHD{1}", record.Child, CC);


                    string Children = CA + CC;

                    int a1 = 0;
                    for (int a = 4; a < nacc+6; a++)
                    {
                        if (numArray[1, a] == null)
                        {
                            columns = columns + 1;
                            a1 = a;
                            numArray[1, a1] = Children.Trim();
                            break;
                        }
                        else
                        {
                            if (numArray[1, a].ToString().Trim() == Children.Trim())
                            {
                                a1 = a;
                                break;
                            }
                        }
                    }


                    double? Ta=0;


                    // The price is BasicRoomPrice×Multiplier+Value, plus RoomPriceRP+ValueRP when
                    // RoomPriceRP is present. For example, 100×2+10 = 210, and with RP 20 and
                    // ValueRP 5 it becomes 235. Nullable arithmetic makes Ta null if any operand
                    // used is null.
                    if (record.RoomPriceRP == null)
                        Ta = ((record.BasicRoomPrice * record.Multiplier) + record.Value);
                    else
                        Ta = (record.BasicRoomPrice * record.Multiplier) + record.Value+(record.RoomPriceRP +record.ValueRP);

                    if (record.RoundType==0)
                    {

                    }

                    // RoundType 1 rounds up, 2 rounds down and 3 uses Math.Round, which rounds
                    // halves to even. So 210.5 becomes 211, 210 and 210 respectively. RoundType 0
                    // and other values keep the raw price.
                    if (record.RoundType==1 && Ta.HasValue)
                    {
                        Ta = Math.Ceiling((double)Ta);
                    }

                    if (record.RoundType == 2 && Ta.HasValue)
                    {
                        Ta = Math.Floor((double)Ta);
                    }

                    if (record.RoundType == 3 && Ta.HasValue)
                    {
                        Ta = Math.Round((double)Ta);
                    }

                    // The price goes into the current period row under this record's occupancy
                    // column.
                    numArray[g1, a1] = Ta;

                }

                // The target range runs from column 1 of row reNo down nc+1 more rows. The whole
                // array is then written with one Value2 assignment instead of cell by cell.
                chartRange1 = excelWorksheet.Cells[reNo, 1];
                chartRange2 = excelWorksheet.Cells[reNo + nc + 1, (columns + 6)];
                Microsoft.Office.Interop.Excel.Range ch = excelWorksheet.get_Range(chartRange1, chartRange2);

                ch.Value2 = numArray;


                // A block of nc=3 starting at row 1 fills rows 1–5, so the next block starts at
                // row 6 with no blank row between blocks.
                reNo = reNo + nc + 2;

                // The per-group range wrappers are released on every iteration so references don't
                // pile up across many groups.
                if (Marshal.IsComObject(chartRange1)) Marshal.ReleaseComObject(chartRange1);
                if (Marshal.IsComObject(chartRange2)) Marshal.ReleaseComObject(chartRange2);
                if (Marshal.IsComObject(ch)) Marshal.ReleaseComObject(ch);

                numArray = null;
                ch = null;
                chartRange1 = null;
                chartRange2 = null;
            }

            ov.Stop();

            label1.Text = ov.Elapsed.ToString();
            ov.Reset();

            // The completion message is shown before Excel becomes visible, so the user is told
            // first and then sees the sheet.
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı Excel Açılacak"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // All columns get width 10, the application is shown, and A1 is selected so the sheet
            // opens at the top.
            excelApp.Cells.Select();
            excelApp.Selection.ColumnWidth = 10;
            excelApp.Visible = true;
            Microsoft.Office.Interop.Excel.Range r1 = excelWorksheet.Cells[1, 1];
            Microsoft.Office.Interop.Excel.Range r2 = excelWorksheet.Cells[1, 1];
            excelApp.get_Range(r1, r2).Select();

            // Every wrapper this method obtained is released and GC.Collect is forced, leaving the
            // visible Excel instance with no references held by this process.
            if (Marshal.IsComObject(excelWorksheet)) Marshal.ReleaseComObject(excelWorksheet);
            if (Marshal.IsComObject(sheets)) Marshal.ReleaseComObject(sheets);
            if (Marshal.IsComObject(workbooks)) Marshal.ReleaseComObject(workbooks);
            if (Marshal.IsComObject(excelWorkbook)) Marshal.ReleaseComObject(excelWorkbook);
            if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
            if (Marshal.IsComObject(r1)) Marshal.ReleaseComObject(r1);
            if (Marshal.IsComObject(r2)) Marshal.ReleaseComObject(r2);

            r1 = null;
            r2 = null;
            excelWorksheet = null;
            sheets = null;
            workbooks = null;
            excelWorkbook = null;
            excelApp = null;
            GC.Collect();
            }
            catch
            {
                // On failure, DisplayAlerts is turned off so Quit doesn't ask about saving the
                // unsaved workbook. The hidden instance is then closed and released, and the
                // original exception is rethrown to the caller.
                if (excelApp != null)
                {
                    excelApp.DisplayAlerts = false;
                    excelApp.Quit();
                    if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);
                }
                throw;
            }
        }


    }




}
