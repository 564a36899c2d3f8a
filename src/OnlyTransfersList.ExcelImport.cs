/*
 * Imports transfer bookings from an Excel workbook that the user picks. It reads the first
 * worksheet row by row through late-bound Excel Interop and maps operator, flight, hotel and
 * transfer-type codes to internal ids using cross-reference lists fetched for the firm chosen in
 * CsvOpId. Rows that fail a check go to an error list. If any row failed, only that error list is
 * exported and nothing is saved. Otherwise rows are grouped by voucher into OnlyTransfer records
 * with customer children, each record is sent to the web API, and a per-voucher OK/NO sheet is
 * exported.
 */
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransfersList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the whole import on the UI thread. Every failure path shows a message and returns
        /// before anything is saved, because UpdateOnlyTransfer is reached only after all rows pass
        /// their checks and all records have been built.
        /// </summary>
        private void FenriroExcelImport()
        {

            String excelYolu = "";
            using (var dialog = new OpenFileDialog
            {
                Filter = "Excel dosyaları|*.xlsx|Tüm dosyalar|*.*",
                FilterIndex = 1,
                Title = "Lütfen Aktarım Yapılacak Dosyayı Seçiniz"
            })
            {
                // Cancelling the dialog returns before the wait form or Excel is started, so there
                // is nothing to clean up.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    excelYolu = dialog.FileName;
                }
                else
                {
                    return;
                }
                dialog.Dispose();
            }
            // The wait form is shown only if it is not already visible. Each exit path below
            // closes it when it is visible, before a message box or an export dialog appears.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // app and wb are dynamic, so calls on them are bound at run time and a wrong member
            // name fails only when that line runs.
            dynamic app = new Microsoft.Office.Interop.Excel.Application();
            // wb first holds a new blank workbook so the variable has a value. The Open call below
            // replaces it with the chosen file.
            dynamic wb = app.Workbooks.Add(true);
            try
            {
                // Opens the chosen file read-only with no external-link updates and without adding
                // it to the recent-files list.
                wb = app.Workbooks.Open(
                    excelYolu, 0, true, 5, "", "",
                    true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t",
                    false, false, 0, true
                );
            }
            catch (Exception ex)
            {
                // A locked, corrupt or non-workbook file: the hidden Excel started above is ended.
                app.DisplayAlerts = false;
                app.Quit();
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show("Bir Hata Oluştu!\r\n" + ex.Message);
                return;
            }

            // Only the first worksheet is read; Interop collections and cell indexes start at 1.
            Excel.Worksheet excelSheyt1 = wb.Worksheets[1];
            // tId supplies temporary record ids counting up from int.MinValue, so they stay
            // negative and apart from stored ids. For example, the first voucher gets
            // int.MinValue, its first customer link gets int.MinValue+1, and that link's Customer
            // gets int.MinValue+2.
            Int32 tId = int.MinValue;
            Int32 rowId = 1;
            // All four cross-reference lists are fetched once for the selected firm and then
            // searched in memory for every row.
            int firmaId = Convert.ToInt32(CsvOpId.EditValue);
            List<CrossOperator> CrossOperatorList = BelteTixMain.rClient.GetCrossOperators(firmaId);
            List<CrossHotelOperator> CrossHotelOperatorList = BelteTixMain.rClient.GetCrossHotelOperatorList(firmaId);
            List<CrossFlight> CrossFlightList = BelteTixMain.rClient.GetCrossFlights(firmaId);
            List<CrossTransferType> CrossTransferTypeList = BelteTixMain.rClient.GetCrossTransferTypes(firmaId);
            // fisCount counts consecutive rows whose column A is empty; it is how the end of the
            // data is detected.
            int fisCount = 0;

            dynamic finish = excelSheyt1.Cells[rowId, 1];
            // An empty A1 ends the import at once: no rows are read and nothing is exported.
            if (string.IsNullOrEmpty(finish.Value2))
            {
                try
                {
                    // Ends every running process named EXCEL, including the hidden instance
                    // started above.
                    Process[] processlist = Process.GetProcessesByName("EXCEL");
                    processlist.ToList().ForEach(c => c.Kill());
                }
                catch
                {

                }
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show("Excel Sayfa1 hücre A1 boş");
                return;
            }
            // Column C must equal one of these strings exactly; the comparison is case-sensitive,
            // so "MR" is rejected.
            string[] titles = { "Mr", "Mrs", "Grp", "Chd", "Inf" };
            // errorList holds rejected rows, fenriroOnlyObjectsList holds rows that passed every
            // check, and OnlyTransferList holds the records built from the passed rows for saving.
            List<FenriroOnlyObject> errorList = new List<FenriroOnlyObject>();
            List<FenriroOnlyObject> fenriroOnlyObjectsList = new List<FenriroOnlyObject>();
            List<OnlyTransfer> OnlyTransferList = new List<OnlyTransfer>();
            while (true)
            {
                try
                {
                    finish = excelSheyt1.Cells[rowId, 1];
                    // Any row whose column A is the text "Operator" is skipped as a header row,
                    // wherever it appears.
                    if (finish.Value2 == "Operator")
                    {
                        rowId = rowId + 1;
                        continue;
                    }
                    // A non-empty column A resets the blank counter. An empty one is skipped; the
                    // 50th empty row in a row ends the loop. For example, if data stops at row 9,
                    // rows 10 to 59 are counted and the loop breaks at row 59.
                    if (!string.IsNullOrEmpty(finish.Value2))
                    {
                        fisCount = 0;
                    }
                    else
                    {
                        fisCount = fisCount + 1;
                        if (fisCount == 50)
                        {
                            break;
                        }
                        rowId = rowId + 1;
                        continue;
                    }
                    FenriroOnlyObject transfer = new FenriroOnlyObject();

                    finish = excelSheyt1.Cells[rowId, 1];
                    // Column A must match an OperatorText exactly. A match whose OperatorId is
                    // null gives 0 through GetValueOrDefault.
                    if (CrossOperatorList.Any(p => p.OperatorText == finish.Value2))
                    {
                        transfer.OperatorId = CrossOperatorList.Where(p => p.OperatorText == finish.Value2).Select(s => s.OperatorId.GetValueOrDefault()).FirstOrDefault();
                    }
                    else
                    {
                        // Every rejected row follows this pattern: its row number, a message and,
                        // where there is one, the offending cell text are recorded, and the loop
                        // moves to the next row. So each row yields at most one error, and later
                        // checks on that row are not run.
                        transfer.RowId = rowId;
                        transfer.ErrorText = "Operator Çaprazlama Bulunamadı";
                        transfer.ValueText = finish.Value2;
                        errorList.Add(transfer);
                        rowId = rowId + 1;
                        continue;
                    }
                    finish = excelSheyt1.Cells[rowId, 2];
                    try
                    {
                        // Numeric cells come back as double, so converting to int first turns
                        // 12345.0 into "12345". Text that cannot be converted throws, and the
                        // cell's own text is kept instead.
                        transfer.Voucher = Convert.ToString(Convert.ToInt32(finish.Value2));
                    }
                    catch
                    {
                        transfer.Voucher = Convert.ToString(finish.Value2);
                    }
                    finish = excelSheyt1.Cells[rowId, 3];
                    transfer.Title = Convert.ToString(finish.Value2);
                    // Title is checked before the names, so a row with a bad title reports only
                    // the title error.
                    if (!titles.Any(p => p == transfer.Title))
                    {
                        transfer.RowId = rowId;
                        transfer.ErrorText = "Title hatalı";
                        transfer.ValueText = finish.Value2;
                        errorList.Add(transfer);
                        rowId = rowId + 1;
                        continue;
                    }
                    finish = excelSheyt1.Cells[rowId, 4];
                    transfer.FirstName = Convert.ToString(finish.Value2);
                    finish = excelSheyt1.Cells[rowId, 5];
                    transfer.LastName = Convert.ToString(finish.Value2);
                    // A row is rejected only when both first name and last name are empty.
                    if (string.IsNullOrEmpty(transfer.LastName) && string.IsNullOrEmpty(transfer.FirstName))
                    {
                        transfer.RowId = rowId;
                        transfer.ErrorText = "İsim bulunamadı";
                        errorList.Add(transfer);
                        rowId = rowId + 1;
                        continue;
                    }
                    // If only one name part is present, it is copied into the other, so both
                    // fields are always filled from here on.
                    if (string.IsNullOrEmpty(transfer.FirstName)) transfer.FirstName = transfer.LastName;
                    if (string.IsNullOrEmpty(transfer.LastName)) transfer.LastName = transfer.FirstName;

                    try
                    {
                        // Age is optional: an empty cell leaves it null, and a value that does not
                        // convert is ignored without an error.
                        finish = excelSheyt1.Cells[rowId, 6];
                        if (finish.Value2 != null)
                        {
                            transfer.Age = Convert.ToInt32(finish.Value2);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        finish = excelSheyt1.Cells[rowId, 7];
                        // FromOADate needs a numeric Excel date serial. Text or an empty cell
                        // throws, and BirthDate stays null with no error.
                        transfer.BirthDate = DateTime.FromOADate(finish.Value2);
                    }
                    catch
                    {

                    }
                    // Child and infant rows need at least one of age or birth date. Other titles
                    // may have neither.
                    if ((transfer.Title == "Chd" || transfer.Title == "Inf") && !transfer.BirthDate.HasValue && !transfer.Age.HasValue)
                    {
                        transfer.RowId = rowId;
                        transfer.ErrorText = transfer.Title + " için yaş bulunamadı";
                        errorList.Add(transfer);
                        rowId = rowId + 1;
                        continue;
                    }
                    finish = excelSheyt1.Cells[rowId, 8];
                    try
                    {
                        // Passport numbers are read the same way as the voucher, so numeric cells
                        // lose their ".0".
                        transfer.PassportNo = Convert.ToString(Convert.ToInt32(finish.Value2));
                    }
                    catch
                    {
                        transfer.PassportNo = Convert.ToString(finish.Value2);
                    }
                    finish = excelSheyt1.Cells[rowId, 9];
                    try
                    {
                        transfer.Country = Convert.ToString(Convert.ToString(finish.Value2));

                    }
                    catch
                    {
                        transfer.Country = "";
                    }
                    finish = excelSheyt1.Cells[rowId, 10];
                    // Column J sets the direction: "A" gives 0 (flight to hotel), "S" gives 3
                    // (hotel to hotel), and any other value, empty included, gives 1 (hotel to
                    // flight).
                    if (finish.Value2 == "A")
                    {
                        transfer.RoundTrip = 0;
                    }
                    else
                    {
                        transfer.RoundTrip = 1;
                        if (finish.Value2 == "S")
                        {
                            transfer.RoundTrip = 3;
                        }
                    }

                    finish = excelSheyt1.Cells[rowId, 14];
                    try
                    {
                        // The transfer date in column N is required and must be a date serial. A
                        // text date makes FromOADate throw, and the row is rejected.
                        transfer.TransferDate = DateTime.FromOADate(finish.Value2);
                    }
                    catch
                    {
                        transfer.RowId = rowId;
                        transfer.ErrorText = "Transfer Tarihi hatalı.";
                        errorList.Add(transfer);
                        rowId = rowId + 1;
                        continue;
                    }
                    finish = excelSheyt1.Cells[rowId, 11];
                    int FromId;
                    // For direction 0, column K is an operator flight code. For directions 1 and
                    // 3, it is an operator hotel code.
                    if (transfer.RoundTrip == 0)
                    {
                        CrossFlight cs = CrossFlightList.Where(p => p.OperatorFlight == finish.Value2).FirstOrDefault();
                        if (cs == null)
                        {
                            transfer.RowId = rowId;
                            transfer.ErrorText = "Uçak çaprazlama bulunamadı.";
                            transfer.ValueText = finish.Value2;
                            errorList.Add(transfer);
                            rowId = rowId + 1;
                            continue;
                        }
                        transfer.FromId = cs.FlightId.GetValueOrDefault();
                    }
                    else
                    {
                        // Selecting the int HotelRecId makes FirstOrDefault return 0 when no code
                        // matches, so 0 is treated as not found.
                        FromId = CrossHotelOperatorList.Where(p => p.OperatorHotelCode == finish.Value2).Select(s => s.HotelRecId).FirstOrDefault();
                        if (FromId == 0)
                        {
                            transfer.RowId = rowId;
                            transfer.ErrorText = "Otel çaprazlama bulunamadı.";
                            transfer.ValueText = finish.Value2;
                            errorList.Add(transfer);
                            rowId = rowId + 1;
                            continue;
                        }
                        transfer.FromId = FromId;
                    }
                    finish = excelSheyt1.Cells[rowId, 12];
                    // For direction 1, column L is a flight code. Otherwise it is a hotel code.
                    if (transfer.RoundTrip == 1)
                    {
                        CrossFlight cs = CrossFlightList.Where(p => p.OperatorFlight == finish.Value2).FirstOrDefault();
                        if (cs == null)
                        {
                            transfer.RowId = rowId;
                            transfer.ErrorText = "Uçak çaprazlama bulunamadı.";
                            transfer.ValueText = finish.Value2;
                            errorList.Add(transfer);
                            rowId = rowId + 1;
                            continue;
                        }
                        transfer.ToId = cs.FlightId.GetValueOrDefault();
                    }
                    else
                    {
                        // Directions 3 and 0 run the same hotel lookup for column L; only the
                        // branch differs.
                        if (transfer.RoundTrip == 3)
                        {
                            int ToId = CrossHotelOperatorList.Where(p => p.OperatorHotelCode == finish.Value2).Select(s => s.HotelRecId).FirstOrDefault();
                            if (ToId == 0)
                            {
                                transfer.RowId = rowId;
                                transfer.ErrorText = "Otel çaprazlama bulunamadı.";
                                transfer.ValueText = finish.Value2;
                                errorList.Add(transfer);
                                rowId = rowId + 1;
                                continue;
                            }
                            transfer.ToId = ToId;
                        }
                        else
                        {
                            int ToId = CrossHotelOperatorList.Where(p => p.OperatorHotelCode == finish.Value2).Select(s => s.HotelRecId).FirstOrDefault();
                            if (ToId == 0)
                            {
                                transfer.RowId = rowId;
                                transfer.ErrorText = "Otel çaprazlama bulunamadı.";
                                transfer.ValueText = finish.Value2;
                                errorList.Add(transfer);
                                rowId = rowId + 1;
                                continue;
                            }
                            transfer.ToId = ToId;
                        }
                    }
                    finish = excelSheyt1.Cells[rowId, 13];
                    try
                    {
                        // A transfer-type id of 0 (no match, or a null id) rejects the row. An
                        // exception inside this block is swallowed, and the row then continues
                        // without a transfer type.
                        Int32 transferId = CrossTransferTypeList.Where(p => p.OperatorTransferType == finish.Value2).Select(s => s.TransferTypeId.GetValueOrDefault()).FirstOrDefault();
                        if (transferId == 0)
                        {
                            transfer.RowId = rowId;
                            transfer.ErrorText = "TransferTipi çaprazlama bulunamadı.";
                            transfer.ValueText = finish.Value2;
                            errorList.Add(transfer);
                            rowId = rowId + 1;
                            continue;
                        }
                        transfer.TransferType = transferId;
                    }
                    catch
                    {

                    }
                    // A row reaches fenriroOnlyObjectsList only here, after every check above has
                    // passed.
                    finish = excelSheyt1.Cells[rowId, 15];
                    transfer.Remark = Convert.ToString(finish.Value2);
                    fenriroOnlyObjectsList.Add(transfer);
                    rowId = rowId + 1;
                }
                catch (Exception ex)
                {
                    // An unexpected exception on any row aborts the whole import, including rows
                    // already read. The Excel processes are ended, and the failing row number is
                    // shown.
                    try
                    {
                        Process[] processlist = Process.GetProcessesByName("EXCEL");
                        processlist.ToList().ForEach(c => c.Kill());
                    }
                    catch
                    {

                    }
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show("Bir Hata Oluştu!Satır:" + rowId.ToString() + "\r\n" + ex.Message);
                    return;
                }
            }
            try
            {
                // Reading is finished, so Excel is ended before anything is exported or saved.
                Process[] processlist = Process.GetProcessesByName("EXCEL");
                processlist.ToList().ForEach(c => c.Kill());
            }
            catch
            {

            }
            // If even one row failed, only the errors are exported and the valid rows are neither
            // built nor saved. The user must correct the sheet and import the whole file again.
            if (errorList.Any())
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                // The error export has one line per rejected row: the sheet row number, the
                // message, and the offending cell text where there is one.
                var exportData = errorList.Select(cl => new { cl.RowId, cl.ErrorText, cl.ValueText }).ToList();
                Cursor = Cursors.WaitCursor;
                ExportExcelTool.ExportDocument(this, exportData, "xls");
                Cursor = Cursors.Default;
            }
            else
            {
                if (fenriroOnlyObjectsList.Any())
                {
                    // One OnlyTransfer is built per distinct voucher. Rows with the same voucher
                    // become customers of that record, so they share operator, remark and dates.
                    List<string> group =
                    fenriroOnlyObjectsList.GroupBy(p => p.Voucher).Select(s => s.Key).ToList();
                    foreach (string team in group)
                    {
                        try
                        {
                            List<FenriroOnlyObject> teamItems = fenriroOnlyObjectsList.Where(p => p.Voucher == team).ToList();
                            OnlyTransfer ot = new OnlyTransfer();
                            // tId is increased after each assignment, so no two new objects in
                            // this import share a temporary id.
                            ot.RecId = tId;
                            tId = tId + 1;
                            ot.State = State.insert;
                            // OperatorId and Remark come from the first row of the group. Values
                            // on later rows with the same voucher are not used.
                            ot.OperatorId = teamItems[0].OperatorId;
                            // BeginDate is the earliest and EndDate the latest transfer date in
                            // the group. For example, rows dated the 3rd and the 10th give a begin
                            // date of the 3rd and an end date of the 10th.
                            ot.BeginDate = teamItems.OrderBy(p => p.TransferDate).ToList().Select(s => s.TransferDate).FirstOrDefault();
                            ot.EndDate = teamItems.OrderByDescending(p => p.TransferDate).ToList().Select(s => s.TransferDate).FirstOrDefault();
                            ot.Deleted = 0;
                            ot.IsChanged = false;
                            ot.Lock = false;
                            ot.RecordDate = DateTime.Now;
                            ot.RecordUser = BelteTixMain.bizimUser.UserCode;
                            ot.Remark = teamItems[0].Remark;
                            ot.ReservationDetailId = 0;
                            ot.Voucher = team;
                            ot.SaleDate = DateTime.Today;
                            ot.BuySaleDate = DateTime.Today;
                            // Authority is the RecId of the "Genel" entry for the OnlyTransferList
                            // form, or 0 when no such entry exists.
                            ot.Authority = BelteTixMain.AuthorityList.Where(a => a.FormName == "OnlyTransferList" && a.Code == "Genel").Select(a => a.RecId).FirstOrDefault();
                            ot.OnlyTransferCustomers = new List<OnlyTransferCustomer>();
                            foreach (FenriroOnlyObject fenriroOnly in teamItems)
                            {
                                try
                                {

                                    OnlyTransferCustomer otm = new OnlyTransferCustomer();
                                    // Each customer row takes one temporary id and its Customer
                                    // takes the next one. OnlyTransferId and CustomerId link to
                                    // these negative ids so the related new records refer to each
                                    // other.
                                    otm.RecId = tId;
                                    tId = tId + 1;
                                    otm.State = State.insert;
                                    otm.OnlyTransferId = ot.RecId;
                                    otm.Customer = new Customer();
                                    otm.Customer.State = State.insert;
                                    otm.Customer.RecId = tId;
                                    tId = tId + 1;
                                    otm.Customer.Titler = fenriroOnly.Title;
                                    otm.Customer.PassNo = fenriroOnly.PassportNo;
                                    otm.Customer.FirstName = fenriroOnly.FirstName;
                                    otm.Customer.LastName = fenriroOnly.LastName;
                                    // The country code is trimmed and matched against CountryList.
                                    // When nothing matches, Country is left unset rather than set
                                    // to 0.
                                    if (!string.IsNullOrEmpty(fenriroOnly.Country))
                                    {
                                        int counrtyId = BelteTixMain.CountryList.Where(p => p.CountryCode == fenriroOnly.Country.Trim()).Select(s => s.RecId).FirstOrDefault();
                                        if (counrtyId > 0) otm.Customer.Country = counrtyId;
                                    }
                                    if (fenriroOnly.BirthDate.HasValue)
                                    {
                                        otm.Customer.BirthDate = fenriroOnly.BirthDate;
                                    }
                                    if (fenriroOnly.Age.HasValue)
                                    {
                                        // Age is narrowed to byte for the Customer record.
                                        otm.Customer.Age = (byte)fenriroOnly.Age.Value;
                                    }
                                    otm.Customer.CalcAge = (byte)0;
                                    otm.CustomerId = otm.Customer.RecId;
                                    // Every arrival and departure location id is reset to 0, and
                                    // only the fields for the row's direction are filled below.
                                    otm.ArrFromHotelId = 0;
                                    otm.ArrFromFlightId = 0;
                                    otm.ArrFromRegionId = 0;
                                    otm.ArrToRegionId = 0;
                                    otm.ArrToFlightId = 0;
                                    otm.ArrToHotelId = 0;
                                    otm.DepFromFlightId = 0;
                                    otm.DepFromHotelId = 0;
                                    otm.DepFromRegionId = 0;
                                    otm.DepToHotelId = 0;
                                    otm.DepToFlightId = 0;
                                    otm.DepToRegionId = 0;
                                    // Direction 0 is an arrival leg: the flight from column K goes
                                    // to the hotel from column L on the transfer date.
                                    if (fenriroOnly.RoundTrip == 0)
                                    {
                                        otm.ArrFromFlightId = fenriroOnly.FromId;
                                        otm.ArrToHotelId = fenriroOnly.ToId;
                                        otm.ArrTransferDate = fenriroOnly.TransferDate;
                                        otm.ArrTransfer = 1;
                                        otm.ArrTransferType = fenriroOnly.TransferType;
                                        otm.ArrFreeTransfer = 0;
                                    }
                                    else
                                    {
                                        // Direction 1 marks no arrival leg. For direction 3,
                                        // ArrTransfer is left at its default.
                                        if (fenriroOnly.RoundTrip == 1)
                                        {
                                            otm.ArrTransfer = 0;
                                        }
                                    }
                                    // Direction 1 is a departure leg from the hotel in column K to
                                    // the flight in column L.
                                    if (fenriroOnly.RoundTrip == 1)
                                    {
                                        otm.DepFromHotelId = fenriroOnly.FromId;
                                        otm.DepToFlightId = fenriroOnly.ToId;
                                        otm.DepTransferDate = fenriroOnly.TransferDate;
                                        otm.DepTransfer = 1;
                                        otm.DepTransferType = fenriroOnly.TransferType;
                                        otm.DepFreeTransfer = 0;
                                    }
                                    else
                                    {
                                        if (fenriroOnly.RoundTrip == 0)
                                        {
                                            otm.DepTransfer = 0;
                                        }
                                        else
                                        {
                                            // Direction 3 is stored as a departure leg from hotel
                                            // to hotel, using the two hotel ids from columns K and
                                            // L.
                                            otm.DepFromHotelId = fenriroOnly.FromId;
                                            otm.DepToHotelId = fenriroOnly.ToId;
                                            otm.DepTransferDate = fenriroOnly.TransferDate;
                                            otm.DepTransfer = 1;
                                            otm.DepTransferType = fenriroOnly.TransferType;
                                            otm.DepFreeTransfer = 0;
                                        }
                                    }
                                    ot.OnlyTransferCustomers.Add(otm);
                                }
                                catch (Exception ex)
                                {
                                    // A failure while building any customer aborts the import.
                                    // Because saving happens only after all records are built,
                                    // nothing from this file has been sent yet.
                                    if (BelteTixMain.Splash.IsSplashFormVisible)
                                    {
                                        BelteTixMain.Splash.CloseWaitForm();
                                    }
                                    XtraMessageBox.Show("Bir Hata Oluştu!Müşteri:" + fenriroOnly.Title + " " + fenriroOnly.FirstName + " " + fenriroOnly.LastName + "\r\n" + ex.Message);
                                    return;
                                }

                            }
                            // The record is queued only after all its customers were added.
                            OnlyTransferList.Add(ot);
                        }
                        catch (Exception ex)
                        {
                            // A failure on a voucher group also aborts before any save and shows
                            // the voucher that failed.
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            XtraMessageBox.Show("Bir Hata Oluştu!Voucher:" + team + "\r\n" + ex.Message);
                            return;
                        }
                    }
                }
                if (OnlyTransferList.Any())
                {
                    // The wait form is shown again if an earlier path closed it, since saving
                    // makes one web API call per voucher.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    foreach (OnlyTransfer transfer in OnlyTransferList)
                    {
                        // Records are saved one at a time. A failed save does not stop the rest.
                        // Code2 and Remark are overwritten with the outcome, and the booking
                        // remark is replaced by the server message or cleared.
                        returnMessage lastResult = BelteTixMain.rClient.UpdateOnlyTransfer(transfer);
                        if (lastResult.ErrorType != ErrorType.noError)
                        {
                            transfer.Remark = lastResult.Message;
                            transfer.Code2 = "NO";
                        }
                        else
                        {
                            transfer.Code2 = "OK";
                            transfer.Remark = "";
                        }
                    }
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    // The result export has one line per voucher, with OK or NO and, for failures,
                    // the server message.
                    var exportData = OnlyTransferList.Select(cl => new { cl.Voucher, cl.Code2, cl.Remark }).ToList();
                    Cursor = Cursors.WaitCursor;
                    ExportExcelTool.ExportDocument(this, exportData, "xls");
                    Cursor = Cursors.Default;
                }
                else
                {
                    // This branch runs when the sheet held no data rows; the wait form is closed
                    // and nothing is exported.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    return;
                }
            }
        }
    }
}
