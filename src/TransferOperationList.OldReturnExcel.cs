/*
 * Exports two lists of transfers, the first pair of server results labelled as arrivals and the
 * second as departures, into a new Excel workbook and then shows Excel to the user. The click
 * handler reads the form's filter controls, calls GetTransferInfoList twice with different
 * date-filter codes, and narrows each result on the client. It then writes a 23-column header row
 * and one sheet row per transfer, arrivals first and departures below them. Cells are addressed by
 * turning a running character code into a column letter, and each cell goes through SetColums. A
 * wait form shows progress during the export and is closed at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using Renlator.Library.Extensions;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.UI;
using BelteTix;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using Application = Microsoft.Office.Interop.Excel.Application;
using Hotel = BelteTix.Data.Hotel;
using Operator = BelteTix.Data.Operator;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the arrival/departure sheet cell by cell. Nothing is saved to disk: the workbook
        /// is only left open in a visible Excel window. The handler also overwrites the form's Dep
        /// and Arr fields and moves radioGroup1 while it runs.
        /// </summary>
        private void barButtonItem20_ItemClickOld(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int MarketId;
            string Operatorler;
            List<int> stypes;

            // Optional hotel restriction. When lookUpEdit1 holds a positive id, the FormId values
            // of that form group's details become the allowed HotelId set. When the list stays
            // empty, no hotel-group filter is applied later.
            List<int> HotelIds = new List<int>();
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                HotelIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value)
                    .ToList();
            }


            // Stops before any wait form or Excel instance is created, so nothing needs closing on
            // this early return.
            if (!ExportExcelTool.IsExcelInstall())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            {
                // A closing time with a non-zero hour or minute is rebuilt on the fixed base day
                // the code uses, keeping only its hour and minute. For example, 14:30 picked on
                // any day becomes 14:30 on that base day. A value of exactly 00:00 keeps its
                // original date unchanged.
                DateTime ArrivalClosingTime = Convert.ToDateTime(EndTime.EditValue);
                if (ArrivalClosingTime.Hour > 0 || ArrivalClosingTime.Minute > 0)
                {
                    ArrivalClosingTime = new DateTime(1900, 1, 1, ArrivalClosingTime.Hour, ArrivalClosingTime.Minute, 0);
                }

                // The wait form is shown only if it is not already up, and it is closed at the end
                // only if it is visible, so an already open splash is reused.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                // Despite its name, this holds the character code of the current column letter. 65
                // is 'A', and each written cell increments it. With 23 columns the sheet uses A to
                // W, and this single-letter scheme can only address columns A to Z.
                byte startRowIndex = 65;
                int rowIndex1 = 1;
                int rowIndex = 1;
                // Excel is started and a new workbook is added; its active sheet receives all the
                // rows.
                Application excelapp = (Application)new Microsoft.Office.Interop.Excel.Application();
                Workbook workbook = excelapp.Workbooks.Add(true);
                Worksheet xlWorkSheet = (Worksheet)excelapp.ActiveSheet;
                // Every cell's border colour is set to white first, so the usual grid is hidden
                // and only borders set later on individual cells stay visible.
                xlWorkSheet.Cells.Borders.Color = Color.White;
                // The order of these 23 titles fixes the column layout. Both data loops below must
                // write exactly one cell per title, in the same order, or the values shift under
                // the wrong headings.
                string[] HedaderTitle = { "Operatör", "Tarih", "Y", "Geliş Yeri", "From", "Türü", "To", "Varış Yeri Adı", "Geliş Yeri Adı", "Yet", "Çoc", "Beb", "Pax", "Saat", "1.Araç|Depar", "1.Araç|Rehber", "1.Araç|Bul Yeri", "1.Araç|Bul Saati", "1.Araç|Araç", "1.Araç|Görev No", "1.Araç|Güzergah", "Grup", "Açıklama" };

                // rowIndex1 and rowIndex are both 1 here, so each range is a single cell in row 1.
                // The header cells use the "C" argument and a last argument of 10, unlike the data
                // cells, which use "L" and mostly 5.
                foreach (string HeaderName in HedaderTitle)
                {
                    SetColums(HeaderName, (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex], false, 9, false, Color.White, "C", Color.Black, 10);
                    startRowIndex++;
                }

                // Data starts in row 2, directly under the header row.
                rowIndex1 = 2;
                rowIndex = 2;
                // Empty date editors fall back to very wide bounds, so an unset start or end date
                // does not restrict the query.
                DateTime TransferBegin = dtTransferBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtTransferBegin.EditValue;
                DateTime TransferEnd = dtTransferEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtTransferEnd.EditValue;
                int HotelId = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);
                // Flights picked into SelectedFlights take priority and are sent as one
                // comma-joined string. Otherwise the single lookup value is used, and a null or
                // DBNull value becomes an empty string.
                string FlightCode = "";
                if (SelectedFlights.Count > 0)
                {
                    FlightCode = SelectedFlights.ListToString(',');
                }
                else
                {

                    FlightCode = FlightsSearchLookUp.EditValue == null || Convert.IsDBNull(FlightsSearchLookUp.EditValue) ? "" : FlightsSearchLookUp.EditValue.ToString();
                }
                int ArrivalFromLocationId = Convert.ToInt32(TrBolgelookUpEdit1.EditValue);
                int ArrivalToLocationId = Convert.ToInt32(BolgelookUpEdit1.EditValue);
                int TransferToLocationId = Convert.ToInt32(IsyerilookUpEdit3.EditValue);
                int GuideId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);
                // Service types from a comma-separated editor value. When the list is empty, the
                // service-type filter after each query is skipped.
                stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
                int OperatorId = Convert.ToInt32(OperatorLookup.EditValue);
                // Both sale-agency ids are always sent as 0 from this handler.
                int SaleAgencyId = 0;
                int BegbySaleAgencyId = 0;
                MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
                // When the first agency lookup is empty, the second lookup's id is used instead
                // and made negative. For example, 7 from lookUpEdit2 is sent as -7, while 0 stays
                // 0.
                int TransferAgencyId = Convert.ToInt32(searchLookUpEdit1.EditValue);
                if (TransferAgencyId == 0)
                {
                    TransferAgencyId = Convert.ToInt32(lookUpEdit2.EditValue);
                    if (TransferAgencyId > 0) { TransferAgencyId = TransferAgencyId * -1; }
                }
                // The same hour/minute normalisation as the arrival closing time: only a
                // non-midnight time is moved onto the base day.
                DateTime BeginClosingTime = Convert.ToDateTime(BeginTime.EditValue);
                if (BeginClosingTime.Hour > 0 || BeginClosingTime.Minute > 0)
                {
                    BeginClosingTime = new DateTime(1900, 1, 1, BeginClosingTime.Hour, BeginClosingTime.Minute, 0);
                }
                // The user's radioGroup1 choice is overwritten, so the blocks below always see
                // index 0. This first query therefore gets code 1, 3 or 5 according to
                // ServisradioGroup2 index 1, 2 or 0. Any other index leaves the default of 1.
                radioGroup1.SelectedIndex = 0;
                byte DateFilterType1 = 1;
                if (radioGroup1.SelectedIndex == 0)
                {
                    if (ServisradioGroup2.SelectedIndex == 1) DateFilterType1 = 1;
                    if (ServisradioGroup2.SelectedIndex == 2) DateFilterType1 = 3;
                    if (ServisradioGroup2.SelectedIndex == 0) DateFilterType1 = 5;
                }
                if (radioGroup1.SelectedIndex == 1)
                {
                    if (ServisradioGroup2.SelectedIndex == 1) DateFilterType1 = 2;
                    if (ServisradioGroup2.SelectedIndex == 2) DateFilterType1 = 4;
                    if (ServisradioGroup2.SelectedIndex == 0) DateFilterType1 = 6;
                }

                // With a market selected, the RecIds of all cached operators in that market are
                // joined with commas, for example ids 3 and 8 give "3,8". With no market, or no
                // operators in it, an empty string is sent.
                Operatorler = "";
                List<int> OList;
                if (MarketId != 0)
                {
                    OList = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                    OList.ForEach(p =>
                    {
                        Operatorler += p.ToString() + ",";
                    });
                    Operatorler = Operatorler.TrimEnd(',');
                }

                // Maps combo index 0, 1 and 2 to codes 1, 2 and 3. Any other index, including no
                // selection, sends 0.
                byte TransferFilterType1 = 0;
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 0) TransferFilterType1 = 1;
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 1) TransferFilterType1 = 2;
                if (OnlyTrcomboBoxEdit2.SelectedIndex == 2) TransferFilterType1 = 3;


                // The first result goes into the form's Dep field and feeds the second loop, whose
                // rows are labelled "G". Apart from the date-filter code, this call passes the
                // same arguments as the second query.
                Dep = BelteTixMain.rClient.GetTransferInfoList(TransferBegin, TransferEnd, HotelId, FlightCode, DateFilterType1, ArrivalFromLocationId, ArrivalToLocationId, TransferToLocationId, BeginClosingTime, 0, GuideId, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId,
                    SaleAgencyId, BegbySaleAgencyId, Operatorler, ArrivalClosingTime, TransferFilterType1, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(),
                    TransferAgencyId, 0, 0, -1, 0, false);
                // Client-side service-type filter. A transfer with no ServiceType is compared as
                // 0.
                if (stypes.Count > 0)
                {
                    Dep = Dep.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                }
                // Transfers with no flight code but a pickup hotel get that hotel's name as their
                // FlightCode, looked up in the cached hotel list. If the hotel is not cached,
                // FlightCode becomes null. This changes the objects themselves, so the later sort
                // and the flight columns use the hotel name.
                Dep.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());

                // Only transfers with a positive TourVehicleId are exported. The Count check only
                // skips the filter on an already empty list.
                if (Dep.Count > 0)
                {
                    Dep = Dep.Where(p => p.TourVehicleId > 0).ToList();
                }
                // Keeps only transfers whose HotelId is in the form group's hotel set built at the
                // start.
                if (HotelIds.Count > 0)
                {
                    Dep = Dep.Where(c => HotelIds.Contains(c.HotelId.Value)).ToList();
                }
                // Reset so that a ServisradioGroup2 index outside 0–2 falls back to 1, rather than
                // keeping the first query's code.
                DateFilterType1 = 1;
                // Forced to 1, so the second query gets code 2, 4 or 6 for ServisradioGroup2 index
                // 1, 2 or 0.
                radioGroup1.SelectedIndex = 1;
                if (radioGroup1.SelectedIndex == 0)
                {
                    if (ServisradioGroup2.SelectedIndex == 1) DateFilterType1 = 1;
                    if (ServisradioGroup2.SelectedIndex == 2) DateFilterType1 = 3;
                    if (ServisradioGroup2.SelectedIndex == 0) DateFilterType1 = 5;
                }
                if (radioGroup1.SelectedIndex == 1)
                {
                    if (ServisradioGroup2.SelectedIndex == 1) DateFilterType1 = 2;
                    if (ServisradioGroup2.SelectedIndex == 2) DateFilterType1 = 4;
                    if (ServisradioGroup2.SelectedIndex == 0) DateFilterType1 = 6;
                }

                // Same arguments as the first call except the date-filter code. The result goes
                // into the form's Arr field, which drives the arrival rows written first.
                Arr = BelteTixMain.rClient.GetTransferInfoList(TransferBegin, TransferEnd, HotelId, FlightCode, DateFilterType1, ArrivalFromLocationId, ArrivalToLocationId, TransferToLocationId, BeginClosingTime, 0, GuideId, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId,
                      SaleAgencyId, BegbySaleAgencyId, Operatorler, ArrivalClosingTime, TransferFilterType1, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(),
                    TransferAgencyId, 0, 0, -1, 0, false);
                // Arr goes through the same service, flight-code, hotel-group and vehicle filters
                // as Dep. The different order of the last two does not change the result.
                if (stypes.Count > 0)
                {
                    Arr = Arr.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).ToList();
                }
                Arr.Where(p => (p.FlightCode ?? "") == "" && p.FromHotelId > 0).ToList().ForEach(c => c.FlightCode = BelteTixMain.hotelList.Where(d => d.RecId == c.FromHotelId).Select(d => d.HotelName).FirstOrDefault());
                if (HotelIds.Count > 0)
                {
                    Arr = Arr.Where(c => HotelIds.Contains(c.HotelId.Value)).ToList();

                }

                if (Arr.Count > 0)
                {
                    Arr = Arr.Where(p => p.TourVehicleId > 0).ToList();
                }
                // radioGroup1 is left at index 0 after the export, whatever the user had chosen
                // before.
                radioGroup1.SelectedIndex = 0;
                // Rows restart at 2 for the arrival block. The departure loop later continues from
                // wherever this loop stops, rather than resetting again.
                rowIndex1 = 2;
                rowIndex = 2;
                startRowIndex = 65;
                BelteTixMain.Splash.SetWaitFormDescription("Excel Hazırlanıyor");
                // Rows are ordered by date, then group, pickup time, ArrivalNummer and FlightCode.
                // FlightCode may hold a hotel name here because of the fill-in step.
                var qArrDep = Arr.OrderBy(p => p.TransferDate)
                    .ThenBy(c => c.GroupCode)
                    .ThenBy(v => v.PickUpTime)
                    .ThenBy(h => h.ArrivalNummer)
                    .ThenBy(b => b.FlightCode).ToList();

                // sira1 only counts rows for the progress text.
                int sira1 = 0;
                object[,] arry = new object[qArrDep.Count, 23];

                // Each iteration writes one sheet row across columns A to W, then moves down one
                // row and back to column A.
                foreach (BelteTix.Data.TransferInfo item in qArrDep)
                {
                    sira1++;
                    // The progress text puts the total before the current position, so the third
                    // of twelve rows shows "12/3".
                    BelteTixMain.Splash.SetWaitFormDescription(string.Format("Arrival Excel Hazırlanıyor{0}/{1}", qArrDep.Count.ToString(),
                        sira1.ToString()));
                    // The column letter plus the row number gives a single-cell address such as
                    // "A2". Both ends are equal because rowIndex1 and rowIndex always move
                    // together.
                    Range range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    // The column advances before the optional write, so a transfer with OperatorId
                    // 0 leaves column A blank but keeps the later columns aligned.
                    startRowIndex++;

                    if (item.OperatorId != 0)
                    {
                        // Writes the operator code from the cached operator list.
                        SetColums(BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId).FirstOrDefault().OperatorCode, range,
                       false, 9, false, Color.White, "L", Color.Black, 5);
                        range.Select();
                    }
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;

                    SetColums(Convert.ToDateTime(item.TransferDate).ToShortDateString(), range,
                       false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();

                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Fixed marker "D" in the "Y" column for every arrival row. Departure rows use
                    // "G".
                    SetColums("D", range,
                       false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Column D takes FlightCode, which may be the pickup hotel's name filled in
                    // earlier.
                    SetColums(item.FlightCode, range,
                      false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Region codes come from the cached region list. An unknown region id writes
                    // an empty string, and an id of 0 leaves the cell untouched.
                    if (item.FromId != 0)
                    {
                        SetColums((BelteTixMain.regionList.FirstOrDefault(p => p.RecId == item.FromId.Value) != null ? BelteTixMain.regionList.FirstOrDefault(p =>
                        p.RecId == item.FromId.Value).RegionCode : ""), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                        range.Select();
                    }
                    // Service-type code for column F. It stays empty when ServiceTypeList is empty
                    // or the transfer has no ServiceType, and "?? ''" turns a null Code into an
                    // empty string.
                    string Types = "";
                    if (ServiceTypeList.Count > 0)
                    {
                        if (item.ServiceType.GetValueOrDefault() != 0)
                        {
                            Types = ServiceTypeList.Where(p => p.RecId == item.ServiceType.Value).FirstOrDefault().Code;
                        }
                    }
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums((Types ?? ""), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    if (item.ToId != 0)
                    {
                        SetColums((BelteTixMain.regionList.FirstOrDefault(p => p.RecId == item.ToId.Value) != null ? BelteTixMain.regionList.FirstOrDefault(p => p.RecId == item.ToId.Value).RegionCode : ""), range,
                    false, 9, false, Color.White, "L", Color.Black, 5);
                        range.Select();
                    }
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Hotel name by HotelId from the cached hotel list, or an empty string when
                    // the hotel is not cached.
                    SetColums((
                        BelteTixMain.hotelList.FirstOrDefault(p => p.RecId == item.HotelId.Value) != null ? BelteTixMain.hotelList.FirstOrDefault
                       (p => p.RecId == item.HotelId.Value).HotelName : ""), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // The same FlightCode is written again in column I ("Geliş Yeri Adı"), here
                    // with a last argument of 10 instead of 5.
                    SetColums(item.FlightCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 10);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.Adult.ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.Child.ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.Baby.ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Pax counts adults and children only, so 2 adults, 1 child and 1 baby give 3.
                    SetColums((item.Adult + item.Child).ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    string str = "";
                    // The flight time is formatted as a short time string in the current culture.
                    str = Convert.ToString(Convert.ToDateTime(item.FlightTime).ToShortTimeString());
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Text format "@" is set before the value is written, so Excel stores "14:30"
                    // as text instead of turning it into a time serial number.
                    range.NumberFormat = "@";
                    SetColums(str, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    str = Convert.ToString(Convert.ToDateTime(item.PickUpTime).ToShortTimeString());
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    range.NumberFormat = "@";
                    SetColums(str, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Guide codes longer than six characters are cut, so "ABCDEFGH" becomes
                    // "ABCDEF". A null guide code writes an empty string.
                    if ((item.GuideCode ?? "").Length > 6)
                    {
                        SetColums((item.GuideCode ?? "").Substring(0, 6), range,
                         false, 9, false, Color.White, "L", Color.Black, 5);
                    }
                    else
                    {
                        SetColums((item.GuideCode ?? ""), range,
                        false, 9, false, Color.White, "L", Color.Black, 5);
                    }
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.MeetingPlaceCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    // The meeting time gets the same text-only treatment as the flight and pickup
                    // times.
                    str = Convert.ToDateTime(item.MeetingTime).ToShortTimeString();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    range.NumberFormat = "@";
                    SetColums(str, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.OperationCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Column S holds the numeric TourVehicleId. It is always positive here because
                    // of the earlier vehicle filter.
                    SetColums(item.TourVehicleId.ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.RouteCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.GroupCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.TransferRemark, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();


                    // Both row counters move together to keep each range a single cell, and the
                    // column resets to 'A' for the next transfer.
                    rowIndex++;
                    rowIndex1++;
                    startRowIndex = 65;
                }
                startRowIndex = 65;
                // Departures use the same sort keys as arrivals. rowIndex is not reset, so the
                // first departure row lands directly below the last arrival row.
                var qDepDep = Dep.OrderBy(p => p.TransferDate)
               .ThenBy(c => c.GroupCode)
               .ThenBy(v => v.PickUpTime)
               .ThenBy(h => h.ArrivalNummer)
               .ThenBy(b => b.FlightCode).ToList();

                sira1 = 0;
                foreach (BelteTix.Data.TransferInfo item in qDepDep)
                {
                    sira1++;
                    BelteTixMain.Splash.SetWaitFormDescription(string.Format("Departure Excel Hazırlanıyor{0}/{1}", qDepDep.Count.ToString(),
                        sira1.ToString()));

                    Range range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    if (item.OperatorId != 0)
                    {
                        SetColums(BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId).FirstOrDefault().OperatorCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                        range.Select();
                    }
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(Convert.ToDateTime(item.TransferDate).ToShortDateString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Departure rows are marked "G" in the "Y" column.
                    SetColums("G", range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // The hotel is looked up once and reused for column D (hotel code) and column
                    // I (hotel name). Both stay empty when the hotel is not in the cached list.
                    Hotel HI = BelteTixMain.hotelList.FirstOrDefault(p => p.RecId == item.HotelId.Value);
                    string HOTELCODE = "";
                    string HOTELNAME = "";
                    if (HI != null) { HOTELCODE = HI.HotelCode; }

                    SetColums(HOTELCODE, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    if (item.FromId != 0)
                    {
                        SetColums((BelteTixMain.regionList.FirstOrDefault(p => p.RecId == item.FromId.Value) != null ? BelteTixMain.regionList.FirstOrDefault(p =>
                        p.RecId == item.FromId.Value).RegionCode : ""), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                        range.Select();
                    }
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // The service-type column F is always written empty for departures.
                    SetColums("", range,
                     false, 9, false, Color.White, "L", Color.Black, 10);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    if (item.ToId != 0)
                    {
                        SetColums((BelteTixMain.regionList.FirstOrDefault(p => p.RecId == item.ToId.Value) != null ? BelteTixMain.regionList.Where(p =>
                        p.RecId == item.ToId.Value).FirstOrDefault().RegionCode : ""), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                        range.Select();
                    }
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // For departures, FlightCode goes into column H rather than column D.
                    SetColums(item.FlightCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    if (HI != null) { HOTELNAME = HI.HotelName; }

                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(HOTELNAME, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.Adult.ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.Child.ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.Baby.ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums((item.Adult + item.Child).ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();

                    // The flight-time cell is written directly through Value2 instead of through
                    // SetColums. So it gets only the text format and a black border set here, not
                    // the other formatting the SetColums calls pass.
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    range.NumberFormat = "@";

                    string str = "";
                    str = Convert.ToString(Convert.ToDateTime(item.FlightTime).ToShortTimeString());
                    range.Value2 = str;
                    range.Borders.Color = Color.Black;
                    range.NumberFormat = "@";
                    range.Select();


                    str = Convert.ToString(Convert.ToDateTime(item.PickUpTime).ToShortTimeString());
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    range.NumberFormat = "@";
                    SetColums(str, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    if ((item.GuideCode ?? "").Length > 6)
                    {
                        SetColums((item.GuideCode ?? "").Substring(0, 6), range,
                         false, 9, false, Color.White, "L", Color.Black, 5);
                    }
                    else
                    {
                        SetColums((item.GuideCode ?? ""), range,
                        false, 9, false, Color.White, "L", Color.Black, 5);
                    }
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.MeetingPlaceCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    str = Convert.ToDateTime(item.MeetingTime).ToShortTimeString();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    range.NumberFormat = "@";
                    SetColums(str, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.OperationCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    // Same vehicle-id column as for arrivals, but with a last argument of 10
                    // instead of 5.
                    SetColums(item.TourVehicleId.ToString(), range,
                     false, 9, false, Color.White, "L", Color.Black, 10);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.RouteCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.GroupCode, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();
                    range = (Range)xlWorkSheet.Range[((char)startRowIndex).ToString() + rowIndex1, ((char)startRowIndex).ToString() + rowIndex];
                    startRowIndex++;
                    SetColums(item.TransferRemark, range,
                     false, 9, false, Color.White, "L", Color.Black, 5);
                    range.Select();

                    // Advances to the next row below the departures written so far, and back to
                    // column A.
                    rowIndex++;
                    rowIndex1++;
                    startRowIndex = 65;
                }
                // Excel stays hidden while the cells are written and is only shown once every row
                // is in place. The workbook is left open and unsaved for the user.
                excelapp.Visible = true;
                // The wait form is closed only on this normal path at the end of the export.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
            }



        }


    }
}
