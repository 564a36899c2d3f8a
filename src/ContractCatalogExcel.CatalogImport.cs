/*
 * Fills the form's operator, hotel and sub-region lookups from the lists cached in sm, and reads a
 * contract workbook through Excel interop. The hotel and sub-region lists are narrowed by the
 * chosen location or by the id sets hotelId, regId and RHotelId. Both workbook readers, excelle
 * and exceloku, match each worksheet to a hotel by sheet name and walk its rows from colRoomCode.
 * They pair each cell with an entry of aciklamalar to build ContractRepAction records in contrator
 * and one cs entry per sheet in botlar. The loop counters i, j and k and the totals intRow, intCol
 * and aciklamaaxsayisi are form fields shared with the rest of the class. excelle ends by calling
 * multiCBT, while exceloku passes the result to ContractExcelIslemler.ExcelOkuTest.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Process = System.Diagnostics.Process;

namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keeps operators whose group and market match the two lookups, reading a null EditValue
        /// as 0, and projects each one to OperId, OperatorCode and OperCustomerName.
        /// OperLookupTable then reads those members dynamically, so the projection must keep the
        /// OperId and OperCustomerName names.
        /// </summary>
        private void OperatorCust()
        {
            var CustFiltered = sm.dtOper.Where(p => p.OperatorGroupId == Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0) && p.MarketId == Convert.ToInt32(MarketlookUpEdit1.EditValue ?? 0)).ToList().Select(p => new { OperId = p.RecId, p.OperatorCode, p.OperCustomerName }).ToList();
            OperatorlookUpEdit.Properties.DataSource = OperLookupTable(CustFiltered);
        }
        /// <summary>
        /// Chooses the hotel list, then preselects HotelId and SubRegionId when they are set and
        /// records them in IptalOtel and IptalBolge.
        /// </summary>
        private void HotelListFill()
        {
            // Any exception ends the method silently, leaving the lookup with whatever data source
            // was already assigned.
            try
            {
                // The full hotel list is used only when HotelId and SubRegionId are both null or
                // 0. Otherwise the list is filtered by the hotelId collection, which is a
                // different member from HotelId.
                HotelCodelookUpEdit.Properties.DataSource = ((HotelId == null || HotelId == 0) && (SubRegionId == null || SubRegionId == 0)) ? OtelLookupTable(sm.dtHotel) : OtelLookupTable(sm.dtHotel.Where(p => hotelId.Contains(p.RecId)).ToList());
                if (HotelId != null && HotelId != 0) { HotelCodelookUpEdit.EditValue = HotelId.Value; IptalOtel = HotelId.Value; }
                if (SubRegionId != null && SubRegionId != 0)
                {
                    // Runs after the assignment above, so when a sub-region is set its
                    // region-based list replaces the hotelId-based one.
                    HotelListFilter();
                    SubregionlookUpEdit.EditValue = SubRegionId.Value;
                    IptalBolge = SubRegionId.Value;
                }
            }
            catch (Exception ex) { return; }
        }
        /// <summary>
        /// With no sub-region, lists the hotels of the location picked in LocationlookUpEdit1 (null
        /// means 0). Otherwise lists the hotels whose Region1.SubRegionId is in regId.
        /// </summary>
        public void HotelListFilter()
        {
            try
            {
                // Columns are cleared before the new data source is bound, so the view rebuilds
                // its columns from the new table.
                HotelsView.Columns.Clear();
                HotelCodelookUpEdit.Properties.DataSource = ((SubRegionId == null || SubRegionId == 0)) ? OtelLookupTable(sm.dtHotel.Where(p => p.LocationId == Convert.ToInt32(LocationlookUpEdit1.EditValue ?? 0)).ToList()) : OtelLookupTable(sm.dtHotel.Where(p => regId.Contains(p.Region1.SubRegionId)).ToList());
            }
            catch (Exception ex) { return; }
        }
        /// <summary>
        /// Only null counts as "no hotel" here: a HotelId of 0 still takes the regId branch, unlike
        /// the null-or-0 checks in the other filters.
        /// </summary>
        public void SubRegionListFilter()
        {
            SubregionlookUpEdit.Properties.DataSource = (HotelId != null) ? BolgeLookupTable(sm.dtBolge.Where(p => regId.Contains(p.RecId)).ToList()) : BolgeLookupTable(sm.dtBolge.Where(p => p.LocationId == Convert.ToInt32(LocationlookUpEdit1.EditValue ?? 0)).ToList());
        }
        /// <summary>
        /// Same list choice as HotelListFill, keyed on RequestId instead of HotelId and filtered by
        /// RHotelId.
        /// </summary>
        private void RestrictionHotelListFilter()
        {
            HotelCodelookUpEdit.Properties.DataSource = ((RequestId == null || RequestId == 0) && (SubRegionId == null || SubRegionId == 0)) ? OtelLookupTable(sm.dtHotel) : OtelLookupTable(sm.dtHotel.Where(p => RHotelId.Contains(p.RecId)).ToList());
            // Only when a request is set together with a sub-region or hotel does the method leave
            // the location and visibility alone. In every other case it moves the location lookup
            // to Location.RecId and shows the hotel lookup.
            if (((SubRegionId != null && SubRegionId != 0) || (HotelId != null && HotelId != 0)) && RequestId != 0 && RequestId != null)
            {
            }
            else
            {
                LocationlookUpEdit1.EditValue = Location.RecId;
                HotelCodelookUpEdit.Visible = true;
            }
        }
        /// <summary>
        /// HotelName is added without a type and holds strings. RecId is stored as an integer.
        /// </summary>
        public DataTable OtelLookupTable(List<Hotel> list)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("HotelName");
            dt.Columns.Add("RecId", typeof(int));
            // Rows.Add is positional, so the values must follow the column order above, with name
            // first and id second. Row order follows the list.
            foreach (Hotel Otel in list)
                dt.Rows.Add(Otel.HotelName, Otel.RecId);
            return dt;
        }
        /// <summary>
        /// Each item is bound at run time: an item lacking OperCustomerName or OperId throws a
        /// binder exception when the loop reaches it. An empty list yields a table with columns and
        /// no rows.
        /// </summary>
        public DataTable OperLookupTable(dynamic list)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("OperCustomerName");
            // No type is given, so this column is a string column and operator ids are stored as
            // text.
            dt.Columns.Add("OperId");
            foreach (var Oper in list)
                dt.Rows.Add(Oper.OperCustomerName, Oper.OperId);
            return dt;
        }
        /// <summary>
        /// Builds the sub-region lookup table in the same shape as OtelLookupTable, name then id.
        /// </summary>
        public DataTable BolgeLookupTable(List<SubRegion> list)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SubRegionName");
            // Left untyped, so RecId is held as text here, unlike the integer RecId of the hotel
            // table.
            dt.Columns.Add("RecId");
            foreach (SubRegion bolge in list)
                dt.Rows.Add(bolge.SubRegionName, bolge.RecId);
            return dt;
        }
        /// <summary>
        /// Empties orep and tells the user the upload finished. It then rebinds bcontarctStay to
        /// the emptied list, hides the two warning labels, shows Next and deletes every row of
        /// HotelsView.
        /// </summary>
        private void ClearGrid()
        {
            orep.Clear();  XtraMessageBox.Show("Your Exceles Upload Succesfuly", "THANK TOSEDNA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            bcontarctStay.DataSource = orep; l_uyari.Visible = false; db_hata.Visible = false; Next.Visible = true;
            // SelectAll followed by DeleteSelectedRows removes all rows from the view's bound
            // data, not only the visible ones.
            HotelsView.SelectAll();
            HotelsView.DeleteSelectedRows();
            HotelsView.Focus();
        }
        /// <summary>
        /// Sets the range from today's date to the last day of the month that lies ay months from
        /// now. The end keeps the current time of day, because DateTime.Now is not truncated.
        /// </summary>
        private void TarihBaz()
        {
            DateTime ayl = DateTime.Now.AddMonths(ay);
            int day = DateTime.DaysInMonth(ayl.Year, ayl.Month);
            // Moves forward by the days left in that month. For example, on the 10th of a 30-day
            // month, day is 30 and 20 days are added, giving the 30th.
            DateTime gun = ayl.AddDays(day - ayl.Day);
            begindatego.DateTime = DateTime.Now.Date;
            enddatego.DateTime = gun;
        }

        /// <summary>
        /// Reads every worksheet of filename into excelleratilan, contrator and botlar.
        /// excelleratilan and contrator are created once here, so their contents cover all sheets.
        /// </summary>
        private void excelle()
        {
            Warning.Visible = false;
            aciklamaaxsayisi = 0;
            k = 0;
            ExelCOP.Visible = true;
            Excel.Worksheet exelsayfa;
            Excel.Application exeluyg = new Excel.Application { Visible = false, ScreenUpdating = false, DisplayAlerts = true };
            Excel.Workbook exelw = exeluyg.Workbooks.Open(filename);
            Excel.Sheets exelsayfalar = exelw.Worksheets;
            // ExcelId keeps the id of the Excel process that ProcessExcel finds for this workbook.
            Process processx = ProcessExcel(exelw);
            Hotel Otel = null;
            ExcelId = processx.Id;
            excelleratilan = new List<ExceleAtilan>();
            contrator = new List<ContractRepAction>();

            for (i = 1; i <= exelsayfalar.Count; i++)
            {
                // The sheet name is looked up as a hotel code. With no match, Otel stays null and
                // the hotel name used below is "".
                Otel = sm.dtHotel.FirstOrDefault(p => p.HotelCode == exelsayfalar[i].Name);
                string str = Otel == null ? "" : Otel.HotelName;
                exelsayfa = exelw.Sheets[i];
                intRow = exelsayfa.UsedRange.Rows.Count;
                intCol = exelsayfa.UsedRange.Columns.Count;
                intRowDBNull = 0;
                int aciklamaax = 0;
                int AcikSutunAyiraci = 0;
                // Progress bars are capped at 800 rows. A sheet of 1200 used rows still shows a
                // maximum of 800.
                int satircop = (intRow <= 800) ? intRow : 800;
                exceller = new List<ExceleAtilan>();
                ExcelCOP.Minimum = 0;
                ExcelCOP.Maximum = satircop;
                ConcurencyCop.Minimum = 0;
                ConcurencyCop.Maximum = satircop;
                CompletedCop.Minimum = 0;
                CompletedCop.Maximum = satircop;
                MinCOP.Minimum = 0;
                MinCOP.Maximum = satircop;
                Cop.Minimum = 0;
                Cop.Maximum = exelsayfalar.Count;

                ExelCOP.Maximum = (intRow >= 800) ? 800 : intRow;

                int toplamsutun = 0;
                
                // Rows run from 1 to the used-range height. The header values in row 1 are added
                // to exceller as "Date" entries.
                for (j = 1; j <= intRow; j++)  //satır okuma
                {
                    Excel.Range my = exelsayfa.UsedRange.Cells[j, colRoomCode];
                    if (my != null)
                    {
                        // On long sheets an empty room-code cell ends the sheet. toplamsutun, the
                        // width of the merged room-code cell, is taken only when the previous
                        // row counted no description.
                        if (intRow >= 800)
                            if (my.Value2 == null)
                            { j = intRow + 1; break; }
                            else if (aciklamaax == 0)
                                toplamsutun = my.MergeArea.Cells.Count;

                        // On any failure KontrolEvet is cleared and Excel is closed before the
                        // exception is rethrown to the caller.
                        try
                        {
                            // A blank room-code cell ends the row loop, so nothing below the first
                            // gap in that column is read.
                            if (my.Value2 == null) { break; }
                            aciklamaaxsayisi = Math.Max(aciklamaaxsayisi, aciklamaax);
                            aciklamaax = 0;
                            AcikSutunAyiraci = 0;
                            // Columns run from colRoomCode to the used width. aciklamaax and
                            // AcikSutunAyiraci restart at 0 for each row.
                            for (k = colRoomCode; k <= intCol; k++)  //sütun okuma
                            {
                                // cel2 is the cell in row colRoomCode of column k, and cel3 is the
                                // current row's cell in the same column.
                                Excel.Range cel2 = exelsayfa.UsedRange.Cells[colRoomCode, k];
                                Excel.Range cel3 = exelsayfa.UsedRange.Cells[j, k];
                                if (cel2 != null && cel3 != null)
                                {
                                    // The first empty cell in either cell ends this row's column
                                    // loop.
                                    if (cel2.Value2 == null || cel3.Value2 == null) { break; }
                                    // Past row 750 of a long sheet, a DateTime in the last column
                                    // of the merged room-code area ends the whole sheet by pushing
                                    // j past intRow.
                                    if (intRow >= 800 && j > 750 && j != (intRow + 1) && k == (colRoomCode + toplamsutun - 1) && cel3.Value2.GetType() == typeof(DateTime)) { j = intRow + 1; break; }

                                    ExceleAtilan ex = new ExceleAtilan();
                                    if (j == 1)
                                    {
                                        ex.Value2 = cel2.Value2;
                                        ex.AcType = "Date";
                                        ex.Aciklama = null;
                                        exceller.Add(ex);
                                        MinCOP.Value = MinCOP.Value + 1;
                                    }
                                    ex.Value2 = cel3.Value2;
                                    ex.AcType = cel3.Column.ToString();
                                    // AcikSutunAyiraci counts columns in this row whose
                                    // aciklamalar entry is null, and the description index shifts
                                    // left by that count. For example, with colRoomCode 2, k 5 and
                                    // one such column, entry 2 is used.
                                    ex.Aciklama = (cel3.Value2 == null || (k - colRoomCode) < AcikSutunAyiraci) ? null : aciklamalar.ToList()[k - colRoomCode - AcikSutunAyiraci];

                                    ex.SayfaAdi = (exelsayfa.Name);
                                    ex.x = i;
                                    ex.y = j;
                                    ex.z = k - colRoomCode;
                                    ex.sutun = k;
                                    ex.satir = j;

                                    // The entry joins excelleratilan only if no exceller entry of
                                    // this sheet has the same Value2 (compared as object) and
                                    // column.
                                    if (exceller.Where(p => p.Value2 == ex.Value2 && p.sutun == ex.sutun).Count() == 0)
                                        excelleratilan.Add(ex);
                                    // A ContractRepAction is made only when both the entry at the
                                    // column offset and the shifted entry are non-null. It carries
                                    // the sheet's hotel and hotel name, the current user, and
                                    // RecStatus 1.
                                    if (aciklamalar[k - colRoomCode] != null)
                                    {
                                        CompletedCop.Value = CompletedCop.Value + 1;
                                        if (aciklamalar.ToList()[k - colRoomCode - AcikSutunAyiraci] != null)
                                        {
                                            cp = new ContractRepAction();
                                            // The template id subtracts the descriptions already
                                            // counted in this row and the skipped columns. For
                                            // example, offset 3 with aciklamaax 1 and
                                            // AcikSutunAyiraci 1 gives 1.
                                            cp.ContractTemplateId = k - colRoomCode - aciklamaax - AcikSutunAyiraci;
                                            cp.CreateTime = cp.ModDate = DateTime.Now;
                                            cp.CreateUserName = cp.ModUserName = sm.user.UserName;
                                            cp.ModUserName = sm.user.UserName;
                                            cp.RecStatus = 1; cp.DescriptionChange = 0;
                                            cp.ContractData = aciklamalar.ToList()[k - colRoomCode - AcikSutunAyiraci];
                                            cp.CustomerData = null;
                                            cp.Hotel = Otel;
                                            cp.Remark = str;
                                            contrator.Add(cp);
                                            // aciklamaax counts descriptions for this row. The
                                            // largest count over all rows and sheets is kept in
                                            // aciklamaaxsayisi.
                                            aciklamaax++;
                                        }
                                    }
                                    else AcikSutunAyiraci++;
                                }
                            }
                        }
                        catch (Exception e) { KontrolEvet.Clear(); exeluyg.Quit(); throw; }
                        ExelCOP.Value++;
                    }
                }

                Cop.Value++;
                // Ends the process recorded in processx after each sheet's pass.
                processx.Kill();
                aciklamaaxsayisi = Math.Max(aciklamaaxsayisi, aciklamaax);
                contractStaybot1.ExcelName = FileName;
                contractStaybot1.HotelName = str;
                contractStaybot1.Location = null;
                contractStaybot1.Area = null;
                contractStaybot1.Error = false;
                contractStaybot1.Warning = false;
                contractStaybot1.Completed = false;
                contractStaybot1.SubRegID = null;
                contractStaybot1.processID = null;
                contractStaybot1.Result = "";
                contractStaybot1.Sheet = i;
                // ReadyforChange is 7 minus the number of this sheet's exceller entries that carry
                // a description.
                contractStaybot1.ReadyforChange = 7 - exceller.Where(p => p.Aciklama != null).Count();
                contractStaybot1.MarkButton = mark;
                // The same values are written to contractStaybot1 and to a new cs added to botlar,
                // so botlar gains one entry per sheet.
                botlar.Add(new cs { ExcelName = FileName, HotelName = str, Location = null, Area = null, Error = false, Warning = false, Completed = false, SubRegID = null, processID = null, Result = "", Sheet = i, ReadyforChange = 7 - exceller.Where(p => p.Aciklama != null).Count(), MarkButton = mark });
            }
            Cop.Value = 0;
            MinCOP.Value = 0;
            ExcelCOP.Value = 0;
            ConcurencyCop.Value = 0;
            B_Changed.Text = contrator.Count().ToString();
            // groupedz holds one type name per distinct pair of value and column label, taken from
            // the first entry of each group.
            groupedz = excelleratilan.GroupBy(p => new { Tarih = p.Value2, p.AcType }).Select(p => p.First().Value2.GetType().Name).ToArray();
            exeluyg.Quit();
            // Progress bars are reset, the change count is shown and Excel is closed before
            // multiCBT runs.
            multiCBT();
        }
        /// <summary>
        /// Reads the workbook like excelle, but then opens xtraTabPage5 and hands the data to
        /// ContractExcelIslemler.ExcelOkuTest, whose result replaces ContractExCel.
        /// </summary>
        private void exceloku()
        {
            Warning.Visible = false;
            aciklamaaxsayisi = 0;
            k = 0;
            ExelCOP.Visible = true;
            Excel.Worksheet exelsayfa;
            Excel.Application exeluyg = new Excel.Application { Visible = false, ScreenUpdating = false, DisplayAlerts = true };
            Excel.Workbook exelw = exeluyg.Workbooks.Open(filename);
            Excel.Sheets exelsayfalar = exelw.Worksheets;
            Process processx = ProcessExcel(exelw);
            Hotel Otel = null;
            ExcelId = processx.Id;

            for (i = 1; i <= exelsayfalar.Count; i++)
            {
                Otel = sm.dtHotel.FirstOrDefault(p => p.HotelCode == exelsayfalar[i].Name);
                str = Otel == null ? "" : Otel.HotelName;
                exelsayfa = exelw.Sheets[i];
                intRow = exelsayfa.UsedRange.Rows.Count;
                intCol = exelsayfa.UsedRange.Columns.Count;
                intRowDBNull = 0;
                int aciklamaax = 0;
                int AcikSutunAyiraci = 0;
                int satircop = (intRow <= 800) ? intRow : 800;
                // Both lists are recreated per sheet, so after the loop they hold only the last
                // sheet's data, and B_Changed counts only that sheet.
                excelleratilan = new List<ExceleAtilan>();
                contrator = new List<ContractRepAction>();
                ExcelCOP.Minimum = 0;
                ExcelCOP.Maximum = satircop;
                ConcurencyCop.Minimum = 0;
                ConcurencyCop.Maximum = satircop;
                CompletedCop.Minimum = 0;
                CompletedCop.Maximum = satircop;
                MinCOP.Minimum = 0;
                MinCOP.Maximum = satircop;
                Cop.Minimum = 0;
                Cop.Maximum = exelsayfalar.Count;

                ExelCOP.Maximum = (intRow >= 800) ? 800 : intRow;

                int toplamsutun = 0;
                // This local k drives the column loop. The field k set to 0 above is left
                // untouched by it.
                int k = 0;

                for (j = 1; j <= intRow; j++)  //satır okuma
                {
                    Excel.Range my = exelsayfa.UsedRange.Cells[j, colRoomCode];
                    if (my != null)
                    {
                        if (intRow >= 800)
                            if (my.Value2 == null)
                            { j = intRow + 1; break; }
                            else if (aciklamaax == 0)
                                toplamsutun = my.MergeArea.Cells.Count;

                        // A blank room-code cell ends the sheet here as well, but no try/catch
                        // surrounds the column loop.
                        if (my.Value2 == null) { break; }
                        for (k = colRoomCode; k <= intCol; k++)  //sütun okuma
                        {
                            Excel.Range cel2 = exelsayfa.UsedRange.Cells[colRoomCode, k];
                            Excel.Range cel3 = exelsayfa.UsedRange.Cells[j, k];
                            if (cel2 != null && cel3 != null)
                            {
                                // Unlike excelle, an empty cell is skipped with continue, so the
                                // rest of the row is still read.
                                if (cel2.Value2 == null || cel3.Value2 == null) continue;
                                if (intRow >= 800 && j > 750 && j != (intRow + 1) && k == (colRoomCode + toplamsutun - 1) && cel3.Value2.GetType() == typeof(DateTime)) { j = intRow + 1; break; }

                                if (j == 1)
                                {
                                    MinCOP.Value = MinCOP.Value + 1;
                                }
                                ExceleAtilan ex = new ExceleAtilan();
                                ex.Value2 = cel3.Value2;
                                ex.AcType = cel3.Column.ToString();
                                ex.Aciklama = (cel3.Value2 == null || (k - colRoomCode) < AcikSutunAyiraci) ? null : aciklamalar.ToList()[k - colRoomCode - AcikSutunAyiraci];

                                ex.SayfaAdi = (exelsayfa.Name);
                                ex.x = i;
                                ex.y = j;
                                ex.z = k - colRoomCode;
                                ex.sutun = k;
                                ex.satir = j;

                                // Same rule as excelle: a record is built only when both the
                                // offset entry and the shifted entry of aciklamalar are non-null.
                                if (aciklamalar[k - colRoomCode] != null)
                                {
                                    CompletedCop.Value = CompletedCop.Value + 1;
                                    if (aciklamalar[k - colRoomCode - AcikSutunAyiraci] != null)
                                    {
                                        cp = new ContractRepAction();
                                        cp.ContractTemplateId = k - colRoomCode - aciklamaax - AcikSutunAyiraci;
                                        cp.CreateTime = cp.ModDate = DateTime.Now;
                                        cp.CreateUserName = cp.ModUserName = sm.user.UserName;
                                        cp.ModUserName = sm.user.UserName;
                                        cp.RecStatus = 1; cp.DescriptionChange = 0;
                                        cp.ContractData = aciklamalar[k - colRoomCode - AcikSutunAyiraci];
                                        cp.CustomerData = null;
                                        cp.Hotel = Otel;
                                        cp.Remark = str;
                                        contrator.Add(cp);
                                        aciklamaax++;
                                    }
                                }
                                else AcikSutunAyiraci++;
                            }
                        }
                        ExelCOP.Value++;
                    }
                }

                Cop.Value++;
                aciklamaaxsayisi = Math.Max(aciklamaaxsayisi, aciklamaax);
                contractStaybot1.ExcelName = FileName;
                contractStaybot1.HotelName = str;
                contractStaybot1.Location = null;
                contractStaybot1.Area = null;
                contractStaybot1.Error = false;
                contractStaybot1.Warning = false;
                contractStaybot1.Completed = false;
                contractStaybot1.SubRegID = null;
                contractStaybot1.processID = null;
                contractStaybot1.Result = "";
                contractStaybot1.Sheet = i;
                contractStaybot1.ReadyforChange = 7 - exceller.Where(p => p.Aciklama != null).Count();
                contractStaybot1.MarkButton = mark;
                // DoEvents lets the form repaint its progress bars between sheets, since the read
                // runs on the UI thread.
                Application.DoEvents();
                botlar.Add(new cs { ExcelName = FileName, HotelName = str, Location = null, Area = null, Error = false, Warning = false, Completed = false, SubRegID = null, processID = null, Result = "", Sheet = i, ReadyforChange = 7 - exceller.Where(p => p.Aciklama != null).Count(), MarkButton = mark });
            }
            Cop.Value = 0;
            MinCOP.Value = 0;
            ExcelCOP.Value = 0;
            ConcurencyCop.Value = 0;
            B_Changed.Text = contrator.Count().ToString();
            groupedz = excelleratilan.GroupBy(p => new { Tarih = p.Value2, p.AcType }).Select(p => p.First().Value2.GetType().Name).ToArray();
            exeluyg.Quit();
            // The results tab is enabled and selected before the import runs, so the user sees it
            // while ExcelOkuTest works.
            xtraTabPage5.PageEnabled = true;
            xtraTabControl2.SelectedTabPage = xtraTabPage5;
            contractExcelIslemler = new ContractExcelIslemler(sm);
            Application.DoEvents();
            roy = aciklamaaxsayisi;
            // roy carries the largest per-row description count over all sheets, and the sheet
            // count is passed along with it.
            ContractExCel = contractExcelIslemler.ExcelOkuTest(ContractExCel, archiveId, str, catalogId, FileType, roy, exelsayfalar.Count);
        }
        /// <summary>
        /// Returns the rows of the first table whose CatalogId is catalogId and whose HotelId is
        /// the selected hotel, with null read as 0.
        /// </summary>
        private DataRow[] ab()
        {
            // The filter is a DataTable.Select expression built by joining the two numbers into
            // the string.
            DataRow[] dr = _waitingApproveReportPSByDatesAndTypeList.Tables[0].Select("CatalogId = " + catalogId + " and HotelId = " + Convert.ToInt32(HotelCodelookUpEdit.EditValue ?? 0) + "");
            return dr;
        }
        /// <summary>
        /// Loads the contract date range from the service when the selected hotel is in
        /// hotelbontract and the archive contract's ContractValidFrom equals a fixed literal.
        /// </summary>
        private void CataCOdek()
        {
            try
            {
                // cid is the CatalogId of the catalog whose RecId is catalogId. If no catalog
                // matches, the null result throws and the catch returns silently.
                int Ids = Convert.ToInt32(HotelCodelookUpEdit.EditValue ?? 0), cid = sm.dtCatalog.FirstOrDefault(e => e.RecId == catalogId).CatalogId;
                bool bench = hotelbontract.Any(t => t.RecId == Ids),
                val= contracts.FirstOrDefault(p => p.RecId == archiveId).ContractValidFrom == "11.11.2011 11:11:11";
                // Only when both checks hold are begindatego and enddatego replaced. Otherwise
                // they keep their current values.
                if (bench && val)
                {
                    var deger = new { sm.db, aydurum = val, a = archiveId, HotelId = Ids, katId = cid, Status = false, k = "" };
                    // Posts the database, archive id, hotel id and catalog id to
                    // catalog/getmaxdate/. The returned Catalog's valid-from and valid-to strings
                    // are converted to DateTime for the two editors.
                    _responseContractData = sm.client.PostResponseObject<Catalog>("catalog/" + "getmaxdate/", deger);
                    begindatego.DateTime = Convert.ToDateTime(_responseContractData.ContractValidFrom);
                    enddatego.DateTime = Convert.ToDateTime(_responseContractData.ContractValidTo);
                }
            }
            catch (Exception e) { return; }
        }
    }
}
