/*
 * Exports the transfers matching the form's current filters to a new Excel workbook, one sheet row
 * per transfer leg. The button handler reads the filter controls and asks the remote client twice
 * for transfer lists. The two requests differ only in the GD direction code. Both results are
 * filtered locally and kept in Dep and Arr on the form. Arrival rows are written first, then
 * departure rows, each optionally followed by an extra row for a second vehicle taken from a
 * separately fetched tour-vehicle list. All cell values go into one object array that is written
 * to the sheet in a single range assignment, after which Excel is shown and the wait form is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Layout;
using Renlator.Library.Extensions;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the whole export in one pass, in this order: hotel-group lookup, Excel check,
        /// filter collection, two server queries, local filtering, sorting, array fill, sheet
        /// write. radioGroup1's selection is changed during the run and is left at index 0 when the
        /// handler ends.
        /// </summary>
        private void barButtonItem20_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A positive lookUpEdit1 value selects a form group, and its detail rows supply the
            // hotel ids that later restrict both Dep and Arr. When the value is zero or less the
            // list stays empty and no hotel restriction is applied.
            List<int> hotelIds = new List<int>();
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                hotelIds = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(y => y.HotelId).ToList();
            }

            // Checked before the wait form or any Excel object is created, so without Excel the
            // handler ends with only a message box; the hotel-group request above has already run
            // by then.
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Any end time other than exactly midnight is moved onto 1 January 1900 with its hour
            // and minute kept, e.g. 18:45 on any day becomes 1900-01-01 18:45; a midnight value is
            // passed on with its original date.
            DateTime aTime = Convert.ToDateTime(EndTime.EditValue);
            if (aTime.Hour > 0 || aTime.Minute > 0)
            {
                aTime = new DateTime(1900, 1, 1, aTime.Hour, aTime.Minute, 0);
            }

            // Shown only when not already open; it is closed at the end under the matching check.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            Byte Kolonno = 65;

            int row = 1;
            int i2 = 1;

            // A new Excel instance and workbook are opened on every click; the sheet written to is
            // the active sheet right after Workbooks.Add.
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = app.Workbooks.Add(true);
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            worksheet = (Microsoft.Office.Interop.Excel.Worksheet)app.ActiveSheet;
            // All cell borders start white, so only the block later coloured black (the header
            // plus the reserved data rows) shows grid lines.
            worksheet.Cells.Borders.Color = System.Drawing.Color.White;

            // 27 headers, one per column A through AA. The value array below uses the same 27
            // column positions, so adding or removing a header needs the same change in every fill
            // block and in each "AA" range string.
            string[] alanlar ={  "Operatör",
                                    "Tarih",
                                    "Y",
                                    "Geliş Yeri",
                                    "From",
                                    "Türü",
                                    "To",
                                    "Varış Yeri Adı",
                                    "Geliş Yeri Adı",
                                    "Yet",
                                    "Çoc",
                                    "Beb",
                                    "Pax",
                                    "Saat",
                                    "1.Araç|Depar",
                                    "1.Araç|Rehber",
                                    "1.Araç|Bul Yeri",
                                    "1.Araç|Bul Saati",
                                    "1.Araç|Araç",
                                    "1.Araç|Görev No",
                                    "1.Araç|Güzergah",
                                    "Grup",
                                    "Transfer Açıklama",
                                    "Kayıt No",
                                    "Araç Açıklama",
                                    "Kalkış Havaalanı",
                                    "İniş Havaalanı"
            };

            for (int i = 0; i < alanlar.Length; i++)
            {
                // Excel cell indexes are 1-based, so header i goes to column i + 1.
                worksheet.Cells[1, (i + 1)] = alanlar[i];
            }


            // The header row is centred and set to font size 9; the data rows get the same size
            // when they are written.
            worksheet.get_Range("A1", "AA1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            worksheet.get_Range("A1", "AA1").Font.Size = 9;

            row = 2;
            i2 = 2;

            DateTime xi1;
            // Missing dates widen the range to 1900-01-01 through 2099-12-31, so an empty begin or
            // end date filters nothing on that side.
            if (dtTransferBegin.EditValue != null)
            {
                xi1 = (DateTime)dtTransferBegin.EditValue;
            }
            else
            {
                xi1 = new DateTime(1900, 1, 1);
            }
            DateTime xi2;
            if (dtTransferEnd.EditValue != null)
            {
                xi2 = (DateTime)dtTransferEnd.EditValue;
            }
            else
            {
                xi2 = new DateTime(2099, 12, 31);
            }
            // Convert.ToInt32 turns a null EditValue into 0, so an empty lookup here and below is
            // sent as id 0.
            int hotelid = Convert.ToInt32(this.OtelsearchLookUpEdit1.EditValue);

            // Several selected flights are passed through ListToString with ',' as one string.
            // Otherwise the single lookup value is used, with null and DBNull both giving an empty
            // string.
            string Destination = "";
            if (SelectedFlights.Count > 0)
            {
                Destination = SelectedFlights.ListToString(',');
            }
            else
            {
                Destination = FlightsSearchLookUp.EditValue != null && !Convert.IsDBNull(FlightsSearchLookUp.EditValue) ? FlightsSearchLookUp.EditValue.ToString() : "";
            }

            int TrBolgeId = Convert.ToInt32(this.TrBolgelookUpEdit1.EditValue);
            int RegionId = Convert.ToInt32(this.BolgelookUpEdit1.EditValue);
            int AirportId = Convert.ToInt32(this.IsyerilookUpEdit3.EditValue);
            int OpId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);
            // Comma-separated service type values. Each is converted to a byte when filtering, and
            // an empty list turns the service-type filter off.
            var stypes = ServicelookUpEdit1.EditValue.ToString().StringToList(',');
            int RegionDepId = Convert.ToInt32(OperatorLookup.EditValue);
            // Both zone ids stay zero and are sent that way in both queries.
            int DepZoneId = 0;
            int ArrZoneId = 0;
            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            int HotelarrdepLookUpEdit = Convert.ToInt32(searchLookUpEdit1.EditValue);
            // When no hotel is chosen in searchLookUpEdit1, the departure zone from lookUpEdit2
            // takes its place as a negative number: zone 7 is sent as -7. A zero zone stays 0, and
            // a value that is already negative is left as is.
            if (HotelarrdepLookUpEdit == 0)
            {
                int DepZoneId1 = Convert.ToInt32(lookUpEdit2.EditValue);
                if (DepZoneId1 > 0) { DepZoneId1 = DepZoneId1 * (-1); }
                HotelarrdepLookUpEdit = DepZoneId1;

            }


            // Same hour-and-minute normalisation as the end time: 07:15 becomes 1900-01-01 07:15,
            // while midnight keeps its date.
            DateTime xi3 = Convert.ToDateTime(BeginTime.EditValue);
            if (xi3.Hour > 0 || xi3.Minute > 0)
            {
                xi3 = new DateTime(1900, 1, 1, xi3.Hour, xi3.Minute, 0);
            }

            // radioGroup1 is set to 0, so the first query uses the odd GD codes: ServisradioGroup2
            // index 1, 2 and 0 give GD 1, 3 and 5. Any other index leaves the default 1.
            radioGroup1.SelectedIndex = 0;
            byte GD = 1;

            if (radioGroup1.SelectedIndex == 0)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    GD = 1;
                if (ServisradioGroup2.SelectedIndex == 2)
                    GD = 3;
                if (ServisradioGroup2.SelectedIndex == 0)
                    GD = 5;

            }

            if (radioGroup1.SelectedIndex == 1)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    GD = 2;
                if (ServisradioGroup2.SelectedIndex == 2)
                    GD = 4;
                if (ServisradioGroup2.SelectedIndex == 0)
                    GD = 6;
            }
            // With a market chosen, the ids of that market's operators in the cached operatorList
            // are joined as a comma list, e.g. ids 3, 8 and 12 give "3,8,12". With no market, or a
            // market without operators, the string stays empty.
            string operatorler = "";
            if (MarketId != 0)
            {
                List<int> opids = BelteTixMain.operatorList.Where(x => x.MarketId == MarketId)
                                     .Select(y => y.Id)
                                     .ToList();
                opids.ForEach(i =>
                {
                    operatorler += "" + i.ToString() + ",";
                });
                operatorler = operatorler.TrimEnd(',');
            }
            // Combo index 0, 1 and 2 map to 1, 2 and 3; no selection or any other index leaves 0.
            byte islemBitmis = 0;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0) islemBitmis = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1) islemBitmis = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2) islemBitmis = 3;
            // First query; its filtered result becomes Dep. This call and the second query below
            // receive identical arguments except GD.
            List<TransferInfo> transferList = BelteTixMain.rClient.GetTransferInfoList(xi1, xi2, hotelid, Destination, GD, TrBolgeId, RegionId, AirportId, xi3, 0, OpId, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), RegionDepId, DepZoneId, ArrZoneId, operatorler, aTime, islemBitmis, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), HotelarrdepLookUpEdit, 0, 0, -1, 0, false);

            // Keeps only rows whose SType equals one of the selected service types; with nothing
            // selected the whole list is used.
            Dep = stypes.Count > 0 ? transferList.Where(x => stypes.Any(y => x.SType == Convert.ToByte(y))).ToList() : transferList;
            // Rows with ServiceStatu 9 and ServiceType 0 get ServiceType 9. The change is made on
            // the objects themselves, so the service-type code later looked up for the row uses 9.
            Dep.Where(x => x.ServiceStatu == 9 && x.ServiceType == 0).ToList().ForEach(x => { x.ServiceType = 9; });
            if (Dep.Count > 0)
            {
                // Rows with IsOpposite null or false are kept; only an explicit true removes a
                // row.
                Dep = Dep.Where(x => (x.IsOpposite == null || !x.IsOpposite.Value)).ToList();
            }

            if (hotelIds.Count > 0)
            {
                // HotelId is converted to int for the comparison. This step is skipped when no
                // form group was chosen.
                Dep = Dep.Where(x => hotelIds.Contains(Convert.ToInt32(x.HotelId))).ToList();
            }

            // GD is reset and radioGroup1 switched to 1, so the second query uses the even codes:
            // ServisradioGroup2 index 1, 2 and 0 give GD 2, 4 and 6. For example, index 2 asks for
            // GD 3 in the first query and GD 4 in this one.
            GD = 1;

            radioGroup1.SelectedIndex = 1;
            if (radioGroup1.SelectedIndex == 0)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    GD = 1;
                if (ServisradioGroup2.SelectedIndex == 2)
                    GD = 3;
                if (ServisradioGroup2.SelectedIndex == 0)
                    GD = 5;

            }

            if (radioGroup1.SelectedIndex == 1)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    GD = 2;
                if (ServisradioGroup2.SelectedIndex == 2)
                    GD = 4;
                if (ServisradioGroup2.SelectedIndex == 0)
                    GD = 6;
            }
            // Second query; its result becomes Arr after the same filters as Dep. Here the
            // hotel-group and IsOpposite steps run in the opposite order, which keeps the same
            // rows because both are plain Where filters.
            transferList = BelteTixMain.rClient.GetTransferInfoList(xi1, xi2, hotelid, Destination, GD, TrBolgeId, RegionId, AirportId, xi3, 0, OpId, 0, Convert.ToString(checkedComboBoxEdit1.EditValue), RegionDepId, DepZoneId, ArrZoneId, operatorler, aTime, islemBitmis, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), HotelarrdepLookUpEdit, 0, 0, -1, 0, false);

            Arr = stypes.Count > 0 ? transferList.Where(x => stypes.Any(y => x.SType == Convert.ToByte(y))).ToList() : transferList;
            Arr.Where(x => x.ServiceStatu == 9 && x.ServiceType == 0).ToList().ForEach(x => { x.ServiceType = 9; });

            if (hotelIds.Count > 0)
            {
                Arr = Arr.Where(x => hotelIds.Contains(Convert.ToInt32(x.HotelId))).ToList();
            }

            if (Arr.Count > 0)
            {
                Arr = Arr.Where(x => (x.IsOpposite == null || !x.IsOpposite.Value)).ToList();
            }
            // radioGroup1 goes back to 0, the state used by the first query.
            radioGroup1.SelectedIndex = 0;
            row = 2;
            i2 = 2;
            Kolonno = 65;
            BelteTixMain.Splash.SetWaitFormDescription("Excel Hazırlanıyor");
            // Tour job ids from both lists, arrivals first, feed one request for tour vehicles.
            // The request is skipped when no row has a job id, which leaves an empty list. These
            // vehicles are the source for the second-vehicle rows below.
            var pgTourJobs = new List<int>();
            pgTourJobs.AddRange(Arr.Where(x => x.FenriroTourJobId != null).Select(y => (int)y.FenriroTourJobId).ToList());
            pgTourJobs.AddRange(Dep.Where(x => x.FenriroTourJobId != null).Select(y => (int)y.FenriroTourJobId).ToList());
            var fenriroTourVehicles = new List<FenriroTourVehicle>();
            if (pgTourJobs.Count > 0)
            {
                fenriroTourVehicles = BelteTixMain.rClient.GetFenriroTourVehicleList(pgTourJobs);
            }
            // Both lists are sorted by date, meeting time, pick-up time, vehicle and flight code,
            // and that order becomes the row order in the sheet.
            var DepData = Dep.OrderBy(x => x.TransferDate).ThenBy(y => y.MeetingTime).ThenBy(t => t.PickUpTime).ThenBy(v => v.TourVehicleId).ThenBy(z => z.FlightCode).ToList();

            var arrData = Arr.OrderBy(x => x.TransferDate).ThenBy(y => y.MeetingTime).ThenBy(t => t.PickUpTime).ThenBy(v => v.TourVehicleId).ThenBy(z => z.FlightCode).ToList();

            // Number of data rows reserved: one per arrival and departure, plus one per row with a
            // SecondVehicleId, plus the number of fetched tour vehicles. Example: 5 arrivals (1
            // with a second vehicle), 3 departures and 2 vehicles give 5 + 3 + 2 + 1 + 0 = 11.
            // Array rows the loops do not reach stay null and are written as empty cells.
            int gridSayisi = arrData.Count + DepData.Count + fenriroTourVehicles.Count + arrData.Where(z => z.SecondVehicleId != null).Count() + DepData.Where(z => z.SecondVehicleId != null).Count();

            // The header plus all reserved rows get black borders; with 11 reserved rows this is
            // A1:AA12.
            Microsoft.Office.Interop.Excel.Range rangeTop = worksheet.get_Range("A1", "AA" + (gridSayisi + 1));
            rangeTop.Borders.Color = System.Drawing.Color.Black;

            // values[row, column]: the first index is the data row (sheet row minus 2) and the
            // second is the column 0 to 26, matching headers A to AA.
            object[,] values = new object[gridSayisi, 27];

            // Despite its name, rowIndex is the column cursor and goes back to 0 after each
            // written row. sayac is the next free array row and is shared by both loops, so
            // departures continue right after the last arrival row.
            int rowIndex = 0, sayac = 0;

            // In arrival rows, column 3 is the flight code, column 4 comes from the region whose
            // id equals FlightId, column 6 from the Irid region and column 7 is the hotel name.
            // The flight code is repeated in column 8.
            for (var i = 0; i < arrData.Count;)
            {
                int theGrid = sayac;
                // The progress text shows the reserved total followed by the current array row,
                // e.g. 11/4.
                BelteTixMain.Splash.SetWaitFormDescription($"Arrival Excel Hazırlanıyor" + $"{gridSayisi.ToString()}/{theGrid.ToString()}");

                // Lookups search the cached lists by id. Region, service type and hotel fall back
                // to an empty cell when nothing matches.
                var op = BelteTixMain.operatorList.FirstOrDefault(x => x.Id == arrData[i].OperatorId);
                var region = BelteTixMain.regionList.FirstOrDefault(x => x.Id == arrData[i].FlightId);

                var serviceType = ServiceTypeList.Where(x => x.Id == arrData[i].ServiceType).FirstOrDefault();

                var iregion = BelteTixMain.regionList.FirstOrDefault(x => x.Id == arrData[i].Irid);
                var hotel = BelteTixMain.hotelList.FirstOrDefault(x => x.Id == arrData[i].HotelId);



                // For GD "S" the regions come from hotels instead. Column 4 uses the region of the
                // first hotel whose DistrictId equals this row's HotelId, and column 6 uses the
                // region of the row's own hotel. If either hotel is not found, the value found
                // above is kept.
                if (arrData[i].GD == "S")
                {
                    var otelArr = BelteTixMain.hotelList.Where(x => x.DistrictId == arrData[i].HotelId).FirstOrDefault();
                    if (otelArr != null)
                    {
                        region = BelteTixMain.regionList.FirstOrDefault(x => x.Id == otelArr.RegionId);
                    }
                    if (hotel != null)
                    {
                        iregion = BelteTixMain.regionList.FirstOrDefault(x => x.Id == hotel.RegionId);
                    }

                }
                values[theGrid, rowIndex] = op.OperatorCode;
                rowIndex++;


                // TransferDate and the times below go through Convert.ToDateTime and short date or
                // time strings, so their text follows the current culture.
                values[theGrid, rowIndex] = Convert.ToDateTime(arrData[i].TransferDate).ToShortDateString();
                rowIndex++;



                values[theGrid, rowIndex] = arrData[i].GD;
                rowIndex++;

                values[theGrid, rowIndex] = arrData[i].FlightCode;
                rowIndex++;


                values[theGrid, rowIndex] = region == null ? "" : region.RegionCode;
                rowIndex++;


                values[theGrid, rowIndex] = serviceType != null ? serviceType.Code : "";
                rowIndex++;


                values[theGrid, rowIndex] = iregion == null ? "" : iregion.RegionCode;
                rowIndex++;


                values[theGrid, rowIndex] = hotel == null ? "" : hotel.HotelName;
                rowIndex++;

                values[theGrid, rowIndex] = arrData[i].FlightCode;
                rowIndex++;
                values[theGrid, rowIndex] = arrData[i].Adult.ToString();
                rowIndex++;

                values[theGrid, rowIndex] = arrData[i].Child.ToString();

                rowIndex++;

                values[theGrid, rowIndex] = arrData[i].Baby.ToString();

                rowIndex++;

                // Pax counts adults and children only: 2 adults, 1 child and 1 baby give "3".
                values[theGrid, rowIndex] = (arrData[i].Adult + arrData[i].Child).ToString();
                rowIndex++;

                // Saat
                values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(arrData[i].FlightTime).ToShortTimeString()));
                rowIndex++;

                values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(arrData[i].PickUpTime).ToShortTimeString()));

                rowIndex++;

                if (arrData[i].GuideCode == null)
                {
                    values[theGrid, rowIndex] = "";
                }
                else
                {
                    // Guide codes longer than six characters are cut, so "ABCDEFGH" becomes
                    // "ABCDEF"; a null code gives an empty cell.
                    if (arrData[i].GuideCode.Length > 6)
                    {
                        values[theGrid, rowIndex] = arrData[i].GuideCode.Substring(0, 6);
                    }
                    else
                    {
                        values[theGrid, rowIndex] = arrData[i].GuideCode;
                    }

                }

                rowIndex++;


                values[theGrid, rowIndex] = arrData[i].MeetingPlaceCode;

                rowIndex++;

                values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(arrData[i].MeetingTime).ToShortTimeString()));

                rowIndex++;

                values[theGrid, rowIndex] = arrData[i].OperationCode;

                rowIndex++;

                values[theGrid, rowIndex] = arrData[i].TourVehicleId;

                rowIndex++;

                values[theGrid, rowIndex] = arrData[i].RouteCode;

                rowIndex++;


                values[theGrid, rowIndex] = arrData[i].GroupCode;
                rowIndex++;


                values[theGrid, rowIndex] = arrData[i].TransferRemark;

                rowIndex++;


                values[theGrid, rowIndex] = arrData[i].RecId;
                rowIndex++;


                values[theGrid, rowIndex] = arrData[i].VehicleRemark;
                rowIndex++;
                // Columns 25 and 26 hold the region codes of the flight's departure and arrival
                // airports. Without a matching flight both are written empty, so the column cursor
                // still ends after column 26.
                var flight = BelteTixMain.FlightList.Where(x => x.Id == arrData[i].FlightId).FirstOrDefault();
                if (flight != null)
                {
                    // Kalkış Havalimanı
                    values[theGrid, rowIndex] = BelteTixMain.regionList.Where(x => x.Id == flight.DepAirportId).Select(a => a.RegionCode).FirstOrDefault();
                    rowIndex++;

                    // İniş Havalimanı
                    values[theGrid, rowIndex] = BelteTixMain.regionList.Where(x => x.Id == flight.ArrAirportId).Select(a => a.RegionCode).FirstOrDefault();
                    rowIndex++;
                }
                else
                {
                    values[theGrid, rowIndex] = "";
                    rowIndex++;
                    values[theGrid, rowIndex] = "";
                    rowIndex++;
                }

                // Row finished: the column cursor returns to 0 and sayac moves to the next array
                // row.
                rowIndex = 0;
                sayac++;
                // A positive SecondVehicleId adds a row directly under the record, built from the
                // fetched tour vehicle whose TourVehicleJobId equals it. Operator, GD, flight,
                // regions, hotel, pax and flight and pick-up times come from the record. Date,
                // guide, meeting place and time, operation code, route, group and remarks come
                // from the vehicle.
                if (arrData[i].SecondVehicleId.GetValueOrDefault() > 0)
                {
                    theGrid = sayac;
                    var seconde = fenriroTourVehicles.Where(x => x.TourVehicleJobId == arrData[i].SecondVehicleId).FirstOrDefault();
                    values[theGrid, rowIndex] = op.OperatorCode;
                    rowIndex++;


                    // The second row's date is the vehicle's TransferDate, not the record's.
                    values[theGrid, rowIndex] = seconde.TransferDate.ToShortDateString();
                    rowIndex++;
                    values[theGrid, rowIndex] = arrData[i].GD;

                    rowIndex++;


                    values[theGrid, rowIndex] = arrData[i].FlightCode;
                    rowIndex++;

                    values[theGrid, rowIndex] = region == null ? "" : region.RegionCode;
                    rowIndex++;


                    values[theGrid, rowIndex] = serviceType != null ? serviceType.Code : "";
                    rowIndex++;


                    values[theGrid, rowIndex] = iregion == null ? "" : iregion.RegionCode;
                    rowIndex++;

                    values[theGrid, rowIndex] = hotel == null ? "" : hotel.HotelName;
                    rowIndex++;

                    values[theGrid, rowIndex] = arrData[i].FlightCode;
                    rowIndex++;
                    values[theGrid, rowIndex] = arrData[i].Adult.ToString();
                    rowIndex++;

                    values[theGrid, rowIndex] = arrData[i].Child.ToString();

                    rowIndex++;

                    values[theGrid, rowIndex] = arrData[i].Baby.ToString();

                    rowIndex++;

                    values[theGrid, rowIndex] = (arrData[i].Adult + arrData[i].Child).ToString();
                    rowIndex++;

                    // Saat
                    values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(arrData[i].FlightTime).ToShortTimeString()));
                    rowIndex++;

                    values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(arrData[i].PickUpTime).ToShortTimeString()));

                    rowIndex++;

                    // The vehicle stores ids, so guide, meeting place and route are resolved
                    // through the cached guideList, MeetingPlaceList and RoutePlanningList. A null
                    // id gives an empty cell, and the guide code is cut to six characters as in
                    // the main row.
                    if (seconde.GuideId == null)
                    {
                        values[theGrid, rowIndex] = "";
                    }
                    else
                    {
                        var Guide = BelteTixMain.guideList.Where(x => x.Id == seconde.GuideId).FirstOrDefault();
                        if (Guide.GuideCode.Length > 6)
                        {
                            values[theGrid, rowIndex] = Guide.GuideCode.Substring(0, 6);
                        }
                        else
                        {
                            values[theGrid, rowIndex] = Guide.GuideCode;
                        }

                    }

                    rowIndex++;


                    if (seconde.MeetingPlaceId == null)
                    {
                        values[theGrid, rowIndex] = "";
                    }
                    else
                    {
                        var meet = BelteTixMain.MeetingPlaceList.Where(x => x.Id == seconde.MeetingPlaceId).FirstOrDefault();
                        values[theGrid, rowIndex] = meet.MeetingPlaceCode;
                    }



                    rowIndex++;

                    values[theGrid, rowIndex] = Convert.ToString(seconde.MeetingTime.ToShortTimeString());

                    rowIndex++;

                    values[theGrid, rowIndex] = seconde.OperationCode;

                    rowIndex++;

                    // Column 19 of this row holds the vehicle's RecId, where the main row has
                    // TourVehicleId; column 23 still holds the record's RecId.
                    values[theGrid, rowIndex] = seconde.RecId;

                    rowIndex++;

                    if (seconde.RouteId == null)
                    {
                        values[theGrid, rowIndex] = "";
                    }
                    else
                    {
                        var Route = BelteTixMain.RoutePlanningList.Where(x => x.Id == seconde.RouteId).FirstOrDefault();
                        values[theGrid, rowIndex] = Route.Code;
                    }


                    rowIndex++;


                    values[theGrid, rowIndex] = seconde.GroupCode;
                    rowIndex++;


                    values[theGrid, rowIndex] = seconde.TransferRemark;

                    rowIndex++;


                    values[theGrid, rowIndex] = arrData[i].RecId;
                    rowIndex++;


                    values[theGrid, rowIndex] = seconde.Remark;
                    rowIndex++;

                    if (flight != null)
                    {
                        // Kalkış Havalimanı
                        values[theGrid, rowIndex] = BelteTixMain.regionList.Where(x => x.Id == flight.DepAirportId).Select(a => a.RegionCode).FirstOrDefault();
                        rowIndex++;

                        // İniş Havalimanı
                        values[theGrid, rowIndex] = BelteTixMain.regionList.Where(x => x.Id == flight.ArrAirportId).Select(a => a.RegionCode).FirstOrDefault();
                        rowIndex++;
                    }
                    else
                    {
                        values[theGrid, rowIndex] = "";
                        rowIndex++;
                        values[theGrid, rowIndex] = "";
                        rowIndex++;
                    }

                    // Second row done; sayac has now moved forward twice for this record.
                    rowIndex = 0;
                    sayac++;
                }
                // The loop counter advances only here, at the end of the body, after any second
                // row.
                i++;
            }

            // Departure rows use the same 27 columns with the sides swapped. Column 3 is the hotel
            // code, column 4 the Irid region, column 6 the region whose id equals FlightId, column
            // 7 the flight code and column 8 the hotel name. There is no GD "S" special case here.
            for (var i = 0; i < DepData.Count;)
            {
                int theGrid = sayac;
                BelteTixMain.Splash.SetWaitFormDescription($"Departure Excel Hazırlanıyor" + $"{gridSayisi.ToString()}/{theGrid.ToString()}");

                var op = BelteTixMain.operatorList.FirstOrDefault(x => x.Id == DepData[i].OperatorId);

                var ServiceType = this.ServiceTypeList.Where(x => x.Id == DepData[i].ServiceType).FirstOrDefault();

                var region = BelteTixMain.regionList.FirstOrDefault(x => x.Id == DepData[i].Irid);
                var iregion = BelteTixMain.regionList.FirstOrDefault(x => x.Id == DepData[i].FlightId);
                var hotel = BelteTixMain.hotelList.FirstOrDefault(x => x.Id == DepData[i].HotelId);



                // Written into the array rows following the last arrival row, because sayac
                // carries over from the arrival loop.
                values[theGrid, rowIndex] = op.OperatorCode;
                rowIndex++;


                values[theGrid, rowIndex] = Convert.ToDateTime(DepData[i].TransferDate).ToShortDateString();
                rowIndex++;



                values[theGrid, rowIndex] = DepData[i].GD;
                rowIndex++;

                values[theGrid, rowIndex] = hotel != null ? hotel.HotelCode : "";
                rowIndex++;



                values[theGrid, rowIndex] = region != null ? region.RegionCode : "";
                rowIndex++;


                values[theGrid, rowIndex] = ServiceType != null ? ServiceType.Code : "";
                rowIndex++;


                values[theGrid, rowIndex] = iregion != null ? iregion.RegionCode : "";
                rowIndex++;

                values[theGrid, rowIndex] = DepData[i].FlightCode;
                rowIndex++;

                values[theGrid, rowIndex] = hotel != null ? hotel.HotelName : "";
                rowIndex++;

                values[theGrid, rowIndex] = DepData[i].Adult.ToString();
                rowIndex++;

                values[theGrid, rowIndex] = DepData[i].Child.ToString();

                rowIndex++;

                values[theGrid, rowIndex] = DepData[i].Baby.ToString();

                rowIndex++;

                values[theGrid, rowIndex] = (DepData[i].Adult + DepData[i].Child).ToString();
                rowIndex++;

                // Saat
                values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(DepData[i].FlightTime).ToShortTimeString()));
                rowIndex++;

                values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(DepData[i].PickUpTime).ToShortTimeString()));

                rowIndex++;

                if (DepData[i].GuideCode == null)
                {
                    values[theGrid, rowIndex] = "";
                }
                else
                {
                    if (DepData[i].GuideCode.Length > 6)
                    {
                        values[theGrid, rowIndex] = DepData[i].GuideCode.Substring(0, 6);
                    }
                    else
                    {
                        values[theGrid, rowIndex] = DepData[i].GuideCode;
                    }

                }

                rowIndex++;


                values[theGrid, rowIndex] = DepData[i].MeetingPlaceCode;

                rowIndex++;


                values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(DepData[i].MeetingTime).ToShortTimeString()));

                rowIndex++;

                values[theGrid, rowIndex] =DepData[i].OperationCode;

                rowIndex++;

                values[theGrid, rowIndex] = DepData[i].TourVehicleId;

                rowIndex++;

                values[theGrid, rowIndex] = DepData[i].RouteCode;

                rowIndex++;


                values[theGrid, rowIndex] = DepData[i].GroupCode;
                rowIndex++;


                values[theGrid, rowIndex] = DepData[i].TransferRemark;

                rowIndex++;


                values[theGrid, rowIndex] = DepData[i].RecId;
                rowIndex++;


                values[theGrid, rowIndex] = DepData[i].VehicleRemark;
                rowIndex++;
                // Airport columns work as in arrivals; the flight found here is reused for the
                // second-vehicle row.
                var flight = BelteTixMain.FlightList.Where(x => x.Id == DepData[i].FlightId).FirstOrDefault();
                if (flight != null)
                {
                    // Kalkış Havalimanı
                    values[theGrid, rowIndex] = BelteTixMain.regionList.Where(x => x.Id == flight.DepAirportId).Select(a => a.RegionCode).FirstOrDefault();
                    rowIndex++;

                    // İniş Havalimanı
                    values[theGrid, rowIndex] = BelteTixMain.regionList.Where(x => x.Id == flight.ArrAirportId).Select(a => a.RegionCode).FirstOrDefault();
                    rowIndex++;
                }
                else
                {
                    values[theGrid, rowIndex] = "";
                    rowIndex++;
                    values[theGrid, rowIndex] = "";
                    rowIndex++;
                }

                rowIndex = 0;
                sayac++;


                // Second-vehicle row for departures, built like the arrival one. Hotel, regions,
                // flight and pax come from the record, while date, guide, meeting place, route,
                // group and remarks come from the tour vehicle.
                if (DepData[i].SecondVehicleId.GetValueOrDefault() > 0)
                {
                    theGrid = sayac;
                    var seconde = fenriroTourVehicles.Where(x => x.TourVehicleJobId == DepData[i].SecondVehicleId).FirstOrDefault();
                    values[theGrid, rowIndex] = op.OperatorCode;

                    rowIndex++;


                    values[theGrid, rowIndex] = seconde.TransferDate.ToShortDateString();
                    rowIndex++;
                    values[theGrid, rowIndex] = DepData[i].GD;

                    rowIndex++;

                    values[theGrid, rowIndex] = hotel != null ? hotel.HotelCode : "";
                    rowIndex++;



                    values[theGrid, rowIndex] = region == null ? "" : region.RegionCode;
                    rowIndex++;


                    values[theGrid, rowIndex] = ServiceType != null ? ServiceType.Code : "";
                    rowIndex++;


                    values[theGrid, rowIndex] = iregion == null ? "" : iregion.RegionCode;
                    rowIndex++;

                    values[theGrid, rowIndex] = DepData[i].FlightCode;
                    rowIndex++;


                    values[theGrid, rowIndex] = hotel == null ? "" : hotel.HotelName;
                    rowIndex++;


                    values[theGrid, rowIndex] = DepData[i].Adult.ToString();
                    rowIndex++;

                    values[theGrid, rowIndex] = DepData[i].Child.ToString();

                    rowIndex++;

                    values[theGrid, rowIndex] = DepData[i].Baby.ToString();

                    rowIndex++;

                    values[theGrid, rowIndex] = (DepData[i].Adult + DepData[i].Child).ToString();
                    rowIndex++;

                    // Saat
                    values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(DepData[i].FlightTime).ToShortTimeString()));
                    rowIndex++;

                    values[theGrid, rowIndex] = Convert.ToString((Convert.ToDateTime(DepData[i].PickUpTime).ToShortTimeString()));

                    rowIndex++;

                    if (seconde.GuideId == null)
                    {
                        values[theGrid, rowIndex] = "";
                    }
                    else
                    {
                        var Guide = BelteTixMain.guideList.Where(x => x.Id == seconde.GuideId).FirstOrDefault();
                        if (Guide.GuideCode.Length > 6)
                        {
                            values[theGrid, rowIndex] = Guide.GuideCode.Substring(0, 6);
                        }
                        else
                        {
                            values[theGrid, rowIndex] = Guide.GuideCode;
                        }

                    }

                    rowIndex++;


                    if (seconde.MeetingPlaceId == null)
                    {
                        values[theGrid, rowIndex] = "";
                    }
                    else
                    {
                        var meet = BelteTixMain.MeetingPlaceList.Where(x => x.Id == seconde.MeetingPlaceId).FirstOrDefault();
                        values[theGrid, rowIndex] = meet.MeetingPlaceCode;
                    }



                    rowIndex++;


                    values[theGrid, rowIndex] = Convert.ToString(seconde.MeetingTime.ToShortTimeString());

                    rowIndex++;

                    values[theGrid, rowIndex] = seconde.OperationCode;

                    rowIndex++;

                    values[theGrid, rowIndex] = seconde.RecId;

                    rowIndex++;

                    if (seconde.RouteId == null)
                    {
                        values[theGrid, rowIndex] = "";
                    }
                    else
                    {
                        var Route = BelteTixMain.RoutePlanningList.Where(x => x.Id == seconde.RouteId).FirstOrDefault();
                        values[theGrid, rowIndex] = Route.Code;
                    }

                    rowIndex++;


                    values[theGrid, rowIndex] = seconde.GroupCode;
                    rowIndex++;


                    values[theGrid, rowIndex] = seconde.TransferRemark;

                    rowIndex++;


                    values[theGrid, rowIndex] = DepData[i].RecId;
                    rowIndex++;


                    values[theGrid, rowIndex] = seconde.Remark;
                    rowIndex++;

                    if (flight != null)
                    {
                        // Kalkış Havalimanı
                        values[theGrid, rowIndex] = BelteTixMain.regionList.Where(x => x.Id == flight.DepAirportId).Select(a => a.RegionCode).FirstOrDefault();
                        rowIndex++;

                        // İniş Havalimanı
                        values[theGrid, rowIndex] = BelteTixMain.regionList.Where(x => x.Id == flight.ArrAirportId).Select(a => a.RegionCode).FirstOrDefault();
                        rowIndex++;
                    }
                    else
                    {
                        values[theGrid, rowIndex] = "";
                        rowIndex++;
                        values[theGrid, rowIndex] = "";
                        rowIndex++;
                    }
                    rowIndex = 0;
                    sayac++;
                }
                i++;
            }

            // With zero rows the data range would be A2:AA1, reaching back into the header, and
            // the array would be empty, so the whole write is skipped.
            if (gridSayisi > 0)
            {
                Microsoft.Office.Interop.Excel.Range rangeData = worksheet.get_Range("A2", "AA" + (gridSayisi + 1));
                // Columns N and O (flight and pick-up time) and R (meeting time) are formatted as
                // text down to row 99999 before the values are written. This keeps Excel from
                // converting the time strings into numbers, which is why these formats come before
                // set_Value.
                Microsoft.Office.Interop.Excel.Range rangeTel = worksheet.get_Range("N2", "O99999");
                rangeTel.Cells.NumberFormat = "@";

                Microsoft.Office.Interop.Excel.Range rangePax = worksheet.get_Range("R2", "R99999");
                rangePax.Cells.NumberFormat = "@";

                rangePax.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                rangeTel.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

                rangeData.Font.Size = 9;
                // One bulk assignment of the whole array. Its gridSayisi × 27 shape matches the
                // A2:AA range, so each array row lands on one sheet row.
                rangeData.set_Value(Microsoft.Office.Interop.Excel.XlRangeValueDataType.xlRangeValueDefault, values);
            }
            // The workbook is left open and unsaved in the now visible Excel window for the user.
            app.Visible = true;

            // Closes the wait form if it is open, matching the check at the start.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }
    }
}
