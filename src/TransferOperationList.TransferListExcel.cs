/*
 * Exports a two-part transfer follow-up sheet to Excel through Office interop when the toolbar
 * item is clicked. The method reads the form's filter controls into query arguments and writes a
 * title and 18 header cells. It then calls GetTransferInfoList twice with the same filters,
 * changing only the service direction code. Each result is filtered by service type and optional
 * hotel group, gets missing flight codes filled, and is passed to ExcelCreate. Dep is written from
 * column A and Arr from column J, using the form fields x, y, Harf, Dep, Arr and Araclar, which
 * ExcelCreate shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using BelteTix.Data;
using DevExpress.XtraNavBar;
using Renlator.Library.Extensions;
using System.Runtime.InteropServices;


namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem19_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty list means no hotel-group filter. It is filled only when lookUpEdit1 holds
            // a positive id, from the FormId values of that form group's details.
            List<int> HotelIds = new List<int>();
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                HotelIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
            }

            var EndTimeConvert = Convert.ToDateTime(EndTime.EditValue);

            // A non-midnight end time is rebuilt on 1900-01-01 with only its hour and minute, so
            // 14:35:50 becomes 1900-01-01 14:35:00. A midnight value keeps the date it converted
            // with.
            if (EndTimeConvert.Hour > 0 || EndTimeConvert.Minute > 0)
            {
                EndTimeConvert = new DateTime(1900, 1, 1, EndTimeConvert.Hour, EndTimeConvert.Minute, 0);
            }


            // The header cursor is reset on every click because Harf is advanced by each header
            // cell below. x and y are both 3, so each header range is the single cell on row 3.
            x = 3;
            y = 3;
            // Harf holds a character code that is cast to char for the column letter, so 65 gives
            // column A.
            Harf = (byte)65;
            // Empty date pickers widen the query to 1900-01-01 through 2099-12-31.
            var BeginDate = dtTransferBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtTransferBegin.EditValue;
            var EndDate = dtTransferEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtTransferEnd.EditValue;
            var otel = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);
            string ucus = "";
            // Flights picked in SelectedFlights win over the single lookup. An empty or DBNull
            // lookup value sends an empty string.
            if (SelectedFlights.Count > 0)
            {
                ucus = SelectedFlights.ListToString(',');
            }
            else
            {
                ucus = FlightsSearchLookUp.EditValue != null && !Convert.IsDBNull(FlightsSearchLookUp.EditValue) ? FlightsSearchLookUp.EditValue.ToString() : "";
            }
            var Bolge = Convert.ToInt32(TrBolgelookUpEdit1.EditValue);
            var OtelBolge = Convert.ToInt32(BolgelookUpEdit1.EditValue);
            var Isyeri = Convert.ToInt32(IsyerilookUpEdit3.EditValue);
            var owner = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);
            // When stypes has no entries, service-type filtering is skipped further down.
            var stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
            var OperatorId = Convert.ToInt32(OperatorLookup.EditValue);
            int Status = 0;
            int TransferStatus = 0;
            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            int RemoteGruop = Convert.ToInt32(searchLookUpEdit1.EditValue);
            // When searchLookUpEdit1 gives 0, the value comes from lookUpEdit2 instead, and a
            // positive value is negated. For example, 7 is sent as -7, so its sign shows which
            // control supplied it. Zero stays zero.
            if (RemoteGruop == 0)
            {
                RemoteGruop = Convert.ToInt32(lookUpEdit2.EditValue);
                if (RemoteGruop > 0) RemoteGruop *= -1;
            }

            var TimeConvert = Convert.ToDateTime(BeginTime.EditValue);
            if (TimeConvert.Hour > 0 || TimeConvert.Minute > 0)
            {
                TimeConvert = new DateTime(1900, 1, 1, TimeConvert.Hour, TimeConvert.Minute, 0);
            }


            // Excel is started before the try block so the catch can quit and release the instance
            // if any later step fails.
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();

            try
            {
                // The wait form is shown only if it is not already visible, and every exit path
                // closes it.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                Microsoft.Office.Interop.Excel.Workbook wb = oXL.Workbooks.Add(true);
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)oXL.ActiveSheet;
                // White borders on every cell hide the grid lines. Only the merged title and group
                // ranges are given black borders below.
                ws.Cells.Borders.Color = Color.White;
                // A1:R1 spans exactly the 18 header columns written on row 3.
                Microsoft.Office.Interop.Excel.Range range = ws.Range["A1", "R1"];
                ws.Name = "Transfer Takip Formu";
                range.MergeCells = true;
                range.Merge();
                range.Font.Bold = true;
                range.Font.Size = 12;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                range.Font.Color = Color.Black;
                range.Borders.Color = Color.Black;
                range.Value2 = "TRANSFER TAKIP FORMU";
                range = ws.Range["A2", "I2"];
                range.MergeCells = true;
                range.Merge();
                range.Font.Bold = true;
                range.Font.Size = 12;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                range.Font.Color = Color.Black;
                range.Borders.Color = Color.Black;
                range.Value2 = "ARRIVAL";

                range = ws.Range["J2", "R2"];
                range.MergeCells = true;
                range.Merge();
                range.Font.Bold = true;
                range.Font.Size = 12;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                range.Font.Color = Color.Black;
                range.Borders.Color = Color.Black;
                range.Value2 = "DEPARTURE";


                // Each header takes the cell at the current letter on row 3, and Harf then moves
                // one letter right. After the 18 headers Harf has advanced from A to S.
                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Operatör", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Uçuş Otel", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Saat", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Türü", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Otel", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Pax", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Depar Rehber", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Araç", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Not", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                // The second group repeats the first nine captions for columns J through R.
                SetColums("Operatör", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Uçuş Otel", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Saat", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Türü", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Otel", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Pax", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Depar Rehber", range, false, 10, true, Color.White, "C", Color.Black, 5);


                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Araç", range, false, 10, true, Color.White, "C", Color.Black, 5);

                range = ws.Range[((char)Harf).ToString() + x.ToString(), ((char)Harf).ToString() + y.ToString()];
                Harf++;
                SetColums("Not", range, false, 10, true, Color.White, "C", Color.Black, 5);

                // This assignment changes the visible radio selection on the form, and the export
                // leaves it at index 1. With index 0, ServisradioGroup2 indexes 1, 2 and 0 map
                // ArrDep to 1, 3 and 5.
                radioGroup1.SelectedIndex = 0;
                byte ArrDep = 1;
                if (radioGroup1.SelectedIndex == 0)
                {
                    if (ServisradioGroup2.SelectedIndex == 1)
                        ArrDep = 1;
                    if (ServisradioGroup2.SelectedIndex == 2)
                        ArrDep = 3;
                    if (ServisradioGroup2.SelectedIndex == 0)
                        ArrDep = 5;
                }
                // Index 1 maps the same service choices to 2, 4 and 6, so radioGroup1 1 with
                // service 2 gives 4. Any other service index leaves ArrDep at 1.
                if (radioGroup1.SelectedIndex == 1)
                {
                    if (ServisradioGroup2.SelectedIndex == 1)
                        ArrDep = 2;
                    if (ServisradioGroup2.SelectedIndex == 2)
                        ArrDep = 4;
                    if (ServisradioGroup2.SelectedIndex == 0)
                        ArrDep = 6;
                }

                string Operatorler = "";

                // A market filter becomes a comma-separated list of the RecIds of operators in
                // that market. Operators 4 and 9 give "4,9" once the trailing comma is trimmed.
                // MarketId 0, or a market with no operators, sends an empty string.
                if (MarketId != 0)
                {
                    var Ids = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();

                    Ids.ForEach(p =>
                    {
                        Operatorler += p.ToString() + ",";
                    });

                    Operatorler = Operatorler.TrimEnd(',');
                }

                byte DurumBilgisi = 0;

                // Combo indexes 0, 1 and 2 become status codes 1, 2 and 3. No selection leaves 0.
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 0)
                    DurumBilgisi = 1;
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 1)
                    DurumBilgisi = 2;
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 2)
                    DurumBilgisi = 3;




                // This first query runs with the direction code from radioGroup1 index 0. Status
                // and TransferStatus are always 0 here.
                var TList = BelteTixMain.rClient.GetTransferInfoList(BeginDate, EndDate, otel, ucus,
                ArrDep, Bolge, OtelBolge, Isyeri, TimeConvert, 0, owner, 0,
                Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, Status, TransferStatus, Operatorler, EndTimeConvert
                , DurumBilgisi, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), RemoteGruop, 0, 0, -1, 0, false);

                if (stypes.Count > 0)
                {
                    // Rows with a null ServiceType are compared as the default value of that type.
                    Dep = TList.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                }
                else
                {
                    Dep = TList;
                }

                // Rows with a null or empty flight code that have a FromHotelId get the matching
                // hotel's name in that column. When no hotel matches, FirstOrDefault sets it to
                // null.
                Dep.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());


                if (HotelIds.Count > 0)
                {
                    // Rows without a HotelId are dropped whenever a hotel group is active.
                    Dep = Dep.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
                }


                // Arr and Araclar are form fields used by ExcelCreate, so they are emptied before
                // the first list is written.
                Arr.Clear();
                Araclar.Clear();

                // The list fetched with radioGroup1 at index 0 is written starting at row 3,
                // column 65 (A), under the header merged over A2:I2.
                ExcelCreate(range, ws, 3, 3, 65, Dep);

                // ArrDep is reset and radioGroup1 is moved to index 1, so the same mapping now
                // yields the second direction code: 2, 4 or 6.
                ArrDep = 1;
                radioGroup1.SelectedIndex = 1;
                if (radioGroup1.SelectedIndex == 0)
                {
                    if (ServisradioGroup2.SelectedIndex == 1)
                        ArrDep = 1;
                    if (ServisradioGroup2.SelectedIndex == 2)
                        ArrDep = 3;
                    if (ServisradioGroup2.SelectedIndex == 0)
                        ArrDep = 5;
                }
                if (radioGroup1.SelectedIndex == 1)
                {
                    if (ServisradioGroup2.SelectedIndex == 1)
                        ArrDep = 2;
                    if (ServisradioGroup2.SelectedIndex == 2)
                        ArrDep = 4;
                    if (ServisradioGroup2.SelectedIndex == 0)
                        ArrDep = 6;
                }

                Araclar.Clear();

                // This call is identical to the first except for ArrDep.
                var TList2 = BelteTixMain.rClient.GetTransferInfoList(BeginDate, EndDate, otel, ucus,
                ArrDep, Bolge, OtelBolge, Isyeri, TimeConvert, 0, owner, 0,
                Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, Status, TransferStatus, Operatorler, EndTimeConvert
                , DurumBilgisi, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), RemoteGruop, 0, 0, -1, 0, false);

                if (stypes.Count > 0)
                {
                    Arr = TList2.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                }
                else
                {
                    Arr = TList2;
                }

                // The same flight-code fill applies to this list, so both halves show a hotel name
                // where a row has no flight.
                Arr.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());


                if (HotelIds.Count > 0)
                {
                    Arr = Arr.Where(c => c.HotelId.HasValue && HotelIds.Contains(c.HotelId.Value)).ToList();
                }


                // Dep is emptied after its half is written and before the second list goes out.
                // Without a service-type filter Dep is the same list object as TList.
                Dep.Clear();
                // The second list starts at column 74 (J), under the header merged over J2:R2.
                ExcelCreate(range, ws, 3, 3, 74, Arr);


                // Autofit runs after both halves are written so widths reflect all rows. Making
                // Excel visible hands the workbook to the user.
                oXL.Columns.AutoFit();
                oXL.Visible = true;

                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }
            catch (Exception exc)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                // The hidden Excel of the failed export is closed and released.
                oXL.DisplayAlerts = false;
                oXL.Quit();
                if (Marshal.IsComObject(oXL)) Marshal.ReleaseComObject(oXL);

                // Only the exception message is shown, after Excel has already been quit and
                // released.
                MessageBox.Show(exc.Message);
            }

        }
    }
}
