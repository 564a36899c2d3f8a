/*
 * Imports payment rows from the first worksheet of a user-chosen .xlsx file through Excel interop
 * and turns them into CollectPayment records saved against invoice controls. Rows are read from
 * row 2 down, using columns 17 to 24, until ten rows in a row have an empty column 23. Rows that
 * fail checks collect in errorList, and if there are any, nothing is saved and only an error
 * report is exported. Otherwise one GetInvoiceCalcControl call per distinct DetailId yields the
 * payments, which are saved in one UpdateCollectPaymentList call per invoice control, and a status
 * report is exported. The wait form opened at the start is closed again on each handled exit path.
 */
using System;
using System.Linq;

namespace BelteTix
{
    public partial class PayRecControlList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// payrec does two jobs: it picks the invoice-control entries whose BuySale equals it, and
        /// it is stored as each payment's CollPayType through a byte cast, so values outside 0 to
        /// 255 would not be stored unchanged.
        /// </summary>
        private void ImportExcel(short payrec)
        {
            var moduleloc = "";
            var dosyaac = new System.Windows.Forms.OpenFileDialog();
            dosyaac.Filter = "Excel dosyaları|*.xlsx|Tüm dosyalar|*.*";
            dosyaac.FilterIndex = 1;
            dosyaac.Title = "Lütfen Aktarım Yapılacak Dosyayı Seçiniz";

            using (dosyaac)
            {
                // Cancelling the dialog returns before the wait form or Excel is started, so that
                // path needs no cleanup.
                if (dosyaac.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    moduleloc = dosyaac.FileName;
                else
                    return;
                dosyaac.Dispose();
            }
            // The wait form is shown only when it is not already up. Every handled exit below
            // checks IsSplashFormVisible before closing it.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();

            Microsoft.Office.Interop.Excel.Application excelapp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = excelapp.Workbooks.Add(true);
            // Opens the file read-only (third argument true). The workbook from Workbooks.Add is
            // replaced by this reference. A file that cannot be opened ends the import with its
            // error, Excel quit and the wait form closed.
            try
            {
                workbook = excelapp.Workbooks.Open(moduleloc, 0, true, 5, "", "",
                    true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t",
                    false, false, 0, true, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                excelapp.Quit();
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!\r\n" + ex.Message);
                return;
            }

            // Interop collections and cells are 1-based, so this is the first sheet, and only that
            // sheet is read.
            var sayfa = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
            // Each built payment takes this value and then increments it, so new records get
            // distinct negative RecIds within one import: the first gets int.MinValue, the second
            // int.MinValue + 1, and so on.
            int filerecid = int.MinValue;
            var rowId = 1;
            // Counts consecutive data rows whose column 23 is empty. It is the only stop condition
            // for the row loop.
            var itemgelmeyen = 0;
            Microsoft.Office.Interop.Excel.Range range;
            range = sayfa.Cells[rowId, 1];

            // A1 must hold text, and row 1 is never read as data. An empty A1 ends the import with
            // a message and nothing read.
            if (string.IsNullOrEmpty(range.Value2))
            {
                try
                {
                    var killAllProccess = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                    killAllProccess.ToList().ForEach(c => c.Kill());
                }
                catch
                {
                }
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show("Excel Sayfa1 hücre A1 boş");
            }
            else
            {
                // errorList receives rejected rows from both the reading stage and the
                // payment-building stage. okList holds rows that passed reading, and
                // invoiceSaveList holds the payments to be sent.
                var errorList = new System.Collections.Generic.List<ExcelRow>();
                var okList = new System.Collections.Generic.List<ExcelRow>();
                var invoiceSaveList = new System.Collections.Generic.List<BelteTix.Data.CollectPayment>();
                rowId = 2;
                while (true)
                {
                    try
                    {
                        // Column 23 (pay style) decides both whether the row is processed and when
                        // the scan stops. For example, with data in rows 2 to 50 and blanks below,
                        // the count reaches 10 at row 60 and the loop breaks. Fewer than ten blank
                        // rows inside the data are skipped silently, and a filled row resets the
                        // count.
                        range = sayfa.Cells[rowId, 23];
                        if (string.IsNullOrEmpty(range.Value2))
                            itemgelmeyen++;
                        else
                            itemgelmeyen = 0;
                        if (itemgelmeyen == 10)
                            break;
                        if (!string.IsNullOrEmpty(range.Value2))
                        {
                            var excel = new ExcelRow();
                            excel.RowId = rowId;
                            range = sayfa.Cells[rowId, 20];
                            // A DetailId cell that cannot be converted to an int throws. The outer
                            // catch then aborts the whole import and reports the row number.
                            excel.DetailId = Convert.ToInt32(range.Value2);
                            range = sayfa.Cells[rowId, 17];
                            // The amount is turned into text and any "." or "," is rewritten to
                            // the current culture's decimal separator before parsing. For example,
                            // under a "," culture "12.5" becomes "12,5" and parses as 12.5. Text
                            // that still fails to parse aborts the import through the outer catch.
                            var culture = System.Globalization.CultureInfo.CurrentCulture;
                            var numberFormatInfo = culture.NumberFormat;
                            var val = Convert.ToString(range.Value2);
                            if (numberFormatInfo.NumberDecimalSeparator == ",")
                                val = val.Replace(".", ",");
                            if (numberFormatInfo.NumberDecimalSeparator == ".")
                                val = val.Replace(",", ".");
                            excel.Amount = Convert.ToDouble(val);
                            // Only exactly zero is rejected here. Negative amounts pass through to
                            // the payment.
                            if (excel.Amount == 0)
                            {
                                excel.ErrorText = "Tutar sıfır";
                                excel.ValueText = "0";
                                errorList.Add(excel);
                                // Each rejection path increments rowId itself, because continue
                                // skips the shared increment at the end of the try block.
                                rowId++;
                                continue;
                            }
                            try
                            {
                                range = sayfa.Cells[rowId, 18];
                                // FromOADate expects the numeric date serial Excel stores for date
                                // cells. A text cell makes this call throw. That is caught here,
                                // so the row is rejected with its raw text instead of aborting the
                                // whole import.
                                excel.PayDate = DateTime.FromOADate(range.Value2);
                            }
                            catch
                            {
                                excel.ErrorText = "Tarih Hatalı";
                                // range still points at column 18 here, so ValueText holds the raw
                                // date cell.
                                excel.ValueText = Convert.ToString(range.Value2);
                                errorList.Add(excel);
                                rowId++;
                                continue;
                            }
                            range = sayfa.Cells[rowId, 19];
                            excel.DocumentNo = Convert.ToString(range.Value2);
                            // The document number, pay type, currency and pay style checks each
                            // reject a blank cell with their own message and leave ValueText
                            // unset.
                            if (string.IsNullOrEmpty(excel.DocumentNo))
                            {
                                excel.ErrorText = "Makbuz No Boş";
                                errorList.Add(excel);
                                rowId++;
                                continue;
                            }
                            range = sayfa.Cells[rowId, 21];
                            excel.PayType = Convert.ToString(range.Value2);

                            if (string.IsNullOrEmpty(excel.PayType))
                            {
                                excel.ErrorText = "Ödeme Tipi Boş";
                                errorList.Add(excel);
                                rowId++;
                                continue;
                            }
                            range = sayfa.Cells[rowId, 22];
                            excel.Currency = Convert.ToString(range.Value2);

                            if (string.IsNullOrEmpty(excel.Currency))
                            {
                                excel.ErrorText = "Döviz Türü Boş";
                                errorList.Add(excel);
                                rowId++;
                                continue;
                            }
                            range = sayfa.Cells[rowId, 23];

                            excel.PayStyle = Convert.ToString(range.Value2);
                            if (string.IsNullOrEmpty(excel.PayStyle))
                            {
                                excel.ErrorText = "Ödeme Şekli Boş";
                                errorList.Add(excel);
                                rowId++;
                                continue;
                            }
                            range = sayfa.Cells[rowId, 24];
                            // The remark is optional and is not checked.
                            excel.Remark = Convert.ToString(range.Value2);
                            okList.Add(excel);
                        }
                        rowId++;
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            var killAllProccess = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                            killAllProccess.ToList().ForEach(c => c.Kill());
                        }
                        catch
                        {
                        }
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();
                        DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!Satır:" + rowId + "\r\n" + ex.Message);
                        return;
                    }
                }
                try
                {
                    var killAllProccess = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                    killAllProccess.ToList().ForEach(c => c.Kill());
                }
                catch
                {
                }

                // A single reading-stage rejection blocks all saving. Each rejected row's RowId,
                // DetailId, ErrorText and ValueText are passed in that order to the export.
                if (errorList.Any())
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    var exportControl = errorList.Select(cl => new es<int, int, string, string>(cl.RowId, cl.DetailId, cl.ErrorText, cl.ValueText)).ToList();
                    Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    ExportExcelTool.ExportDocument(this, exportControl, "xls");
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    // Receives the invoice-control RecId of every built payment, duplicates
                    // included. The save loop later groups the payments by its distinct values.
                    var notPayList = new System.Collections.Generic.List<int>();
                    if (okList.Any())
                    {
                        // The distinct DetailIds keep their first-seen order, so the server is
                        // asked once per DetailId rather than once per row.
                        var detaillist = okList.GroupBy(p => p.DetailId).Select(s => s.Key).ToList();
                        foreach (var detail in detaillist)
                        {
                            try
                            {
                                // If this call throws, the outer catch aborts the whole import,
                                // and payments built for earlier DetailIds are dropped unsaved.
                                var inCont = BelteTixMain.rClient.GetInvoiceCalcControl(detail);
                                var data = okList.Where(p => p.DetailId == detail).ToList();
                                foreach (var excel in data)
                                {
                                    try
                                    {
                                        var payOne = new BelteTix.Data.CollectPayment();
                                        payOne.RecId = filerecid++;
                                        payOne.State = BelteTix.Data.State.Added;
                                        // The first control entry with BuySale equal to payrec,
                                        // ServiceType 1 and RoundTrip 0 is used. If there is none,
                                        // FirstOrDefault yields 0 and the row is rejected.
                                        payOne.CollectPaymentId = inCont.Where(p => p.BuySale == payrec && p.ServiceType == 1 && p.RoundTrip == 0).Select(s => s.RecId).FirstOrDefault();
                                        if (payOne.CollectPaymentId == 0)
                                        {
                                            excel.ErrorText = "Fatura Kontrol bulunamadı";
                                            errorList.Add(excel);
                                            // continue moves to the next row of the same DetailId.
                                            // Rejections at this stage still stop saving, through
                                            // the errorList check after the loop.
                                            continue;
                                        }
                                        payOne.CollPayType = (byte)payrec;
                                        // ProcessType is 1 when the pay-type text starts with "E"
                                        // and 0 otherwise.
                                        payOne.ProcessType = (byte)(excel.PayType.StartsWith("E") ? 1 : 0);
                                        // Only the first character of the pay style counts. B
                                        // gives 0, Ç or C gives 1, K gives 2, N gives 3, and
                                        // anything else gives 0; for example "N…" gives 3. The
                                        // earlier blank check guarantees Substring has a character
                                        // to take.
                                        switch (excel.PayStyle.Substring(0, 1))
                                        {
                                            case "B":
                                                payOne.PayType = 0;
                                                break;
                                            case "Ç":
                                                payOne.PayType = 1;
                                                break;
                                            case "C":
                                                payOne.PayType = 1;
                                                break;

                                            case "N":
                                                payOne.PayType = 3;
                                                break;

                                            case "K":
                                                payOne.PayType = 2;
                                                break;

                                            default:
                                                payOne.PayType = 0;
                                                break;
                                        }
												
                                        payOne.DocumentDate = excel.PayDate;
                                        payOne.Code1 = excel.DetailId.ToString();
                                        payOne.DocumentNo = excel.DocumentNo;
                                        // The row's currency code must exactly equal a CurencyCode
                                        // in BelteTixMain.currencyList. When nothing matches, the
                                        // id defaults to 0 and the row is rejected with the code
                                        // as ValueText.
                                        payOne.CurrencyId = BelteTixMain.currencyList.Where(p => p.CurencyCode == excel.Currency).Select(s => s.RecId).FirstOrDefault();
                                        if (payOne.CurrencyId == 0)
                                        {
                                            excel.ErrorText = "Döviz Cinsi bulunamadı";
                                            excel.ValueText = excel.Currency;
                                            errorList.Add(excel);
                                            continue;
                                        }
                                        // The rate comes from the same control entry's
                                        // CurrencyAmount, not from the row's currency. A null or
                                        // zero rate rejects the row.
                                        payOne.Rate = inCont.Where(p => p.BuySale == payrec && p.ServiceType == 1 && p.RoundTrip == 0).Select(s => s.CurrencyAmount).FirstOrDefault();
                                        if (payOne.Rate.GetValueOrDefault() == 0)
                                        {
                                            excel.ErrorText = "Döviz Kuru bulunamadı";
                                            excel.ValueText = excel.Currency;
                                            errorList.Add(excel);
                                            continue;
                                        }
                                        payOne.Amount = excel.Amount;
                                        // Example: Amount 100 with Rate 32.5 gives LocalAmount
                                        // 3250.
                                        payOne.LocalAmount = payOne.Amount * payOne.Rate;
                                        payOne.Remark = excel.Remark;
                                        // This is the same RecId already stored in
                                        // CollectPaymentId. Because both are added together, every
                                        // id in this list has at least one payment in
                                        // invoiceSaveList.
                                        notPayList.Add(inCont.Where(p => p.BuySale == payrec && p.ServiceType == 1 && p.RoundTrip == 0).Select(s => s.RecId).FirstOrDefault());
                                        invoiceSaveList.Add(payOne);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure on any single row aborts the whole import, and
                                        // nothing built so far is saved.
                                        if (BelteTixMain.Splash.IsSplashFormVisible)
                                            BelteTixMain.Splash.CloseWaitForm();
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!KayıtNo:" + detail + "\r\n" + ex.Message);
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                    BelteTixMain.Splash.CloseWaitForm();
                                DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!KayıtNo:" + detail + "\r\n" + ex.Message);
                                return;
                            }
                        }
                    }
                    // At this point errorList can only hold building-stage rejections. As before,
                    // any rejection means an error report and no saving.
                    if (errorList.Any())
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();
                        var exportControl = errorList.Select(cl => new es<int, int, string, string>(cl.RowId, cl.DetailId, cl.ErrorText, cl.ValueText)).ToList();
                        Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        ExportExcelTool.ExportDocument(this, exportControl, "xls");
                        Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    else if (invoiceSaveList.Any())
                    {
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.ShowWaitForm();
                        // Each distinct entry in notPayList sends every payment whose
                        // CollectPaymentId matches it in one UpdateCollectPaymentList call. The
                        // result is then written back to those payments as Code2 ("OK" or
                        // "Hata"), with the server message in Remark on failure.
                        foreach (var i in notPayList.Distinct())
                        {
                            // ds is never empty, because each notPayList entry was added together
                            // with a payment carrying that CollectPaymentId. That is why ds[0] is
                            // safe to read in the catch.
                            var ds = invoiceSaveList.Where(p => p.CollectPaymentId == i).ToList();
                            BelteTix.Framework.returnMessage resultMessage;
                            try
                            {
                                resultMessage = BelteTixMain.rClient.UpdateCollectPaymentList(ds, 0);
                            }
                            catch (Exception ex)
                            {
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                    BelteTixMain.Splash.CloseWaitForm();
                                DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!KayıtNo:" + ds[0].Code1 + "\r\n" + ex.Message);
                                return;
                            }
                            // A non-zero ErrorType marks the whole group as failed, and every
                            // payment in it gets the server's message as its Remark.
                            if (resultMessage.ErrorType != 0)
                            {
                                invoiceSaveList.Where(p => p.CollectPaymentId == i).ToList().ForEach(p => p.Remark = resultMessage.Message);
                                invoiceSaveList.Where(p => p.CollectPaymentId == i).ToList().ForEach(p => p.Code2 = "Hata");
                            }
                            else
                            {
                                invoiceSaveList.Where(p => p.CollectPaymentId == i).ToList().ForEach(p => p.Code2 = "OK");
                            }
                        }
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();
                        // Each payment's Code1 (its DetailId text), Code2 status and Remark are
                        // passed to the export, in the order the payments were built.
                        var exportControl = invoiceSaveList.Select(cl => new et<string, string, string>(cl.Code1, cl.Code2, cl.Remark)).ToList();
                        Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        ExportExcelTool.ExportDocument(this, exportControl, "xls");
                        Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    else
                    {
                        // Reached when no row had a filled column 23. The wait form closes without
                        // a message or export.
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();
                    }
                }
            }
        }
    }
}
