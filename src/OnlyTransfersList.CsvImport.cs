/*
 * Handles a click on the CSV panel by running one of two imports. It either passes the work to
 * FenriroExcelImport or reads a chosen CSV file into a DataTable with GetDataTableFromCsv, checks
 * its columns, and turns its rows into OnlyTransfer records through the rClient service. Three
 * things from the panel set up the run: isFenriroImport, set by the handler that opens the panel,
 * picks the path; CsvOpId picks the operator whose cross lists are loaded; CsvTheDate gives the
 * booking date that rows must match. Four cross lists map the file's hotel, flight, vehicle and
 * supplier text to ids. Each matching row then adds, replaces or deletes a booking through
 * UpdateOnlyTransfer, with the record's State set to Added or Deleted before each call. Skipped or
 * failed rows, and cancelled bookings, collect in an in-memory table that a ResCalcErros window
 * shows at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelteTix.Data;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransfersList : XtraForm
    {
        /// <summary>
        /// The whole import runs inside this click handler as one synchronous service call after
        /// another. The form therefore does not respond to input until the last row is processed
        /// and the completion message appears.
        /// </summary>
        private void CsvSelectDate_Click(object sender, EventArgs e)
        {
            // The operator is required here only for the Fenriro import. The CSV path below goes on
            // with whatever EditValue holds.
            if (CsvOpId.EditValue == null && isFenriroImport)
            {
                // This message is shown as written, without kelimeKontrol. The panel stays
                // visible, so an operator can be picked and the button pressed again.
                XtraMessageBox.Show("Operator Seçiniz");
                return;
            }

            // The panel is hidden before either import starts, so it stays hidden when the file
            // dialog is cancelled or a column check fails.
            panelControlCsv.Visible = false;

            // isFenriroImport is set to true by the handler that opens the panel for the Fenriro
            // import. The CSV path in the else branch runs only while it is false.
            if (isFenriroImport)
            {
                // None of the CSV steps below apply to this path. It has no column checks or cross
                // lists here, no notes table and no completion message from this method.
                FenriroExcelImport();
            }
            else
            {
                // Each row's Booking Date must equal this value exactly, including the time of
                // day, or the row is skipped. A null EditValue converts to DateTime.MinValue.
                var aTarihi = Convert.ToDateTime(CsvTheDate.EditValue);
                // dt is replaced by the parsed file once a path is chosen. All later reads go
                // through its rows and column names.
                DataTable dt = new DataTable();
                // yol holds the chosen file path. A cancelled dialog returns before the path is
                // used, so it is never read while still empty.
                string yol = "";
                // FilterIndex counts from 1, so 1 selects the first pair in Filter. The dialog
                // opens listing only .csv files, with the all-files entry as the alternative.
                using (OpenFileDialog ofd = new OpenFileDialog
                {
                    Filter = "Csv dosyaları|*.csv|" +
                          "Tüm dosyalar|*.*",
                    FilterIndex = 1,
                    Title = "Lütfen Aktarım Yapılacak Dosyayı Seçiniz"
                })
                {
                    // Cancelling leaves everything unchanged: the panel is already hidden and no
                    // service call has been made. The user has to open the panel again to retry.
                    if (ofd.ShowDialog() == DialogResult.OK)
                        yol = ofd.FileName;
                    else
                        return;
                    ofd.Dispose();
                }

                // Every later cell is read with Field<string>, which gives null for an empty
                // database value. That null then meets the conversions below: Convert.ToDateTime
                // and Convert.ToInt32 turn it into DateTime.MinValue and 0, while calling ToString
                // on it throws.
                dt = GetDataTableFromCsv(yol, true);

                // All column checks run before any service call. The first missing column stops
                // the import, and only that column is reported. Lead Guest Phone Number is
                // optional and is checked per row when the remark is built.
                if (!dt.Columns.Contains("Transfer Booking Reference"))
                {
                    // These checks only test that a column exists. Its cells may still be empty,
                    // and an empty cell is met later, when that row is converted.
                    XtraMessageBox.Show("Transfer Booking Reference sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("Transfer Booking Status"))
                {
                    XtraMessageBox.Show("Transfer Booking Status sütunu yok!");
                    return;
                }

                // Rows are matched on this column against the picked date. With no date picked,
                // aTarihi is DateTime.MinValue, which is also what Convert.ToDateTime gives for a
                // null cell. In that case only rows with a null Booking Date take part.
                if (!dt.Columns.Contains("Booking Date"))
                {
                    XtraMessageBox.Show("Booking Date sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("Outbound Date"))
                {
                    XtraMessageBox.Show("Outbound Date sütunu yok!");
                    return;
                }

                // For a one-way row this column is still converted into EndDate. A null cell
                // becomes DateTime.MinValue, while text that cannot be parsed as a date throws and
                // ends the import.
                if (!dt.Columns.Contains("Return Date"))
                {
                    XtraMessageBox.Show("Return Date sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("Transfer Supplier"))
                {
                    XtraMessageBox.Show("Transfer Supplier sütunu yok!");
                    return;
                }

                // A row whose Adults, Children and Infants are all zero or null still saves an
                // OnlyTransfer with no passengers, since no step below checks the total.
                if (!dt.Columns.Contains("Adults"))
                {
                    XtraMessageBox.Show("Adults sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("Lead Guest Title"))
                {
                    XtraMessageBox.Show("Lead Guest Title sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("Lead Guest First Name"))
                {
                    XtraMessageBox.Show("Lead Guest First Name sütunu yok!");
                    return;
                }

                // A null first or last name only throws once a passenger is built, when ToString
                // is called on it, and that ends the import. A row that adds no passengers never
                // reads these two cells.
                if (!dt.Columns.Contains("Lead Guest Last Name"))
                {
                    XtraMessageBox.Show("Lead Guest Last Name sütunu yok!");
                    return;
                }

                // Outbound Flight Code is looked up in xFlight for every row that reaches one of
                // the three blocks, one-way or not.
                if (!dt.Columns.Contains("Outbound Flight Code"))
                {
                    XtraMessageBox.Show("Outbound Flight Code sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("Accommodation Name"))
                {
                    XtraMessageBox.Show("Accommodation Name sütunu yok!");
                    return;
                }

                // Vehicle supplies the transfer type for both legs, so the arrival and departure
                // legs of one booking always get the same type.
                if (!dt.Columns.Contains("Vehicle"))
                {
                    XtraMessageBox.Show("Vehicle sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("One Way Return"))
                {
                    XtraMessageBox.Show("One Way Return sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("Return Flight Code"))
                {
                    XtraMessageBox.Show("Return Flight Code sütunu yok!");
                    return;
                }

                // Booking Reference fills the Voucher column of every notes row and the stored
                // Voucher. In a row that reaches a block, a null cell makes ToString throw and
                // ends the import.
                if (!dt.Columns.Contains("Booking Reference"))
                {
                    XtraMessageBox.Show("Booking Reference sütunu yok!");
                    return;
                }

                // Children and Infants must exist as columns, even though an empty or zero cell
                // adds no passengers of that kind.
                if (!dt.Columns.Contains("Children"))
                {
                    XtraMessageBox.Show("Children sütunu yok!");
                    return;
                }

                if (!dt.Columns.Contains("Infants"))
                {
                    XtraMessageBox.Show("Infants sütunu yok!");
                    return;
                }

                // The cross lists are loaded once for the chosen operator. Every row is matched
                // against them in memory with exact string equality, so a code that differs only
                // in case or spacing counts as unmapped. Convert.ToInt32 turns a null operator
                // into 0.
                var xOperators = BelteTixMain.rClient.GetCrossOperators(Convert.ToInt32(CsvOpId.EditValue)).ToList();
                // Together with xOperators just above, these lists are fetched before the first
                // row is read, even when no row turns out to match the picked date. Accommodation
                // Name is matched against OperatorHotelCode to give HotelRecId.
                var xHotelOperator = BelteTixMain.rClient.GetCrossHotelOperatorList(Convert.ToInt32(CsvOpId.EditValue)).ToList();
                // The Vehicle text is matched against OperatorTransferType to give TransferTypeId.
                var xTransferTypes = BelteTixMain.rClient.GetCrossTransferTypes(Convert.ToInt32(CsvOpId.EditValue)).ToList();
                // One flight list serves both Outbound Flight Code and Return Flight Code, matched
                // on OperatorFlight to give FlightId. Where one code has several entries,
                // FirstOrDefault takes the first in the order the service returned them.
                var xFlight = BelteTixMain.rClient.GetCrossFlights(Convert.ToInt32(CsvOpId.EditValue)).ToList();

                // tablo gets one row for each skipped or failed booking and one for each
                // successful cancellation. Added and replaced bookings that save without error add
                // nothing to it.
                DataTable tablo = new DataTable();
                tablo.Clear();
                // A column added by name alone has type string, which matches the Field<string>
                // reads when xErrList is built.
                tablo.Columns.Add("Tip");
                // Voucher always comes from Booking Reference, not from Transfer Booking
                // Reference.
                tablo.Columns.Add("Voucher");
                // AlanAdı holds the file value that had no cross entry. It is empty for service
                // errors, missing records, assigned vehicles and cancellations.
                tablo.Columns.Add("AlanAdı");
                // Hata holds either fixed text from a local check or the service message passed
                // through kelimeKontrol.
                tablo.Columns.Add("Hata");


                // Each file row is handled by at most one of the three blocks below. The block is
                // chosen by Transfer Booking Status, the last character of Transfer Booking
                // Reference and Booking Date. Pending with A adds a booking, Pending with B
                // replaces one, and Cancelled with A deletes one. Any other combination is skipped
                // without a note in the list, and so is any row whose Booking Date differs from
                // the selected date. An empty Transfer Booking Reference makes Substring throw,
                // which ends the whole import.
                foreach (DataRow row in dt.Rows)
                {
                    //Yeni Booking - A
                    //Değişiklik Booking - B
                    var flgIlerigeri = row.Field<string>("Transfer Booking Reference").ToString().Substring(row.Field<string>("Transfer Booking Reference").ToString().Length - 1, 1);

                    #region Yeni Transfer
                    //Yeni Transfer
                    if (row.Field<string>("Transfer Booking Status") == "Pending" && flgIlerigeri.Substring(flgIlerigeri.Length - 1, 1) == "A" && Convert.ToDateTime(row.Field<string>("Booking Date")) == aTarihi)
                    {
                        // This block handles Pending rows flagged A. A HotelRecId of 0 from
                        // FirstOrDefault means the Accommodation Name has no cross entry for this
                        // operator, so the row is listed and the loop moves on.
                        var xHotel = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                        // As an example, a Pending row whose Transfer Booking Reference ends in A
                        // and whose Booking Date equals the picked date reaches this check. The
                        // mappings are tested in order: hotel, outbound flight, return flight,
                        // vehicle, operator. Only the first one that fails is listed, so a row
                        // with two unmapped values shows one of them per run.
                        if (xHotel == 0)
                        {
                            // Tip names the block that made the note: Yeni here, Değişiklik in the
                            // replacement block and İptal in the cancellation block.
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Yeni";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Accommodation Name").ToString();
                            trw["Hata"] = "Otel çaprazlama yok";

                            tablo.Rows.Add(trw);
                            // continue moves on to the next file row. The B and Cancelled blocks
                            // could not match this row anyway, since its status and flag already
                            // chose this block.
                            continue;
                        }

                        // The same lookup runs again when each passenger's ArrFromFlightId is
                        // filled, and it gives the same FlightId, because the lists are not
                        // changed inside the loop.
                        var xFlightOutbound = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                        // A missing match or a FlightId of 0 counts as unmapped.
                        if (xFlightOutbound == null || xFlightOutbound == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Yeni";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Outbound Flight Code").ToString();
                            trw["Hata"] = "FlightCode çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        // The return flight must map even for one-way rows, because this check
                        // runs before One Way Return is read. A one-way row whose Return Flight
                        // Code has no cross entry is skipped.
                        var xFlightReturn = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                        if (xFlightReturn == null || xFlightReturn == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Yeni";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Return Flight Code").ToString();
                            trw["Hata"] = "ReturnFlightCode çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xVehicleType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                        // Checked after both flights, so a row with an unmapped vehicle and an
                        // unmapped flight is listed only for the flight.
                        if (xVehicleType == null || xVehicleType == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Yeni";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Vehicle").ToString();
                            trw["Hata"] = "Araç çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xOperator = xOperators.Where(o => o.OperatorText == row.Field<string>("Transfer Supplier")).Select(o => o.OperatorId).FirstOrDefault();
                        // Last of the five checks. A row that gets past it has a nonzero id for
                        // the hotel, both flights, the vehicle and the operator.
                        if (xOperator == null || xOperator == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Yeni";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Transfer Supplier").ToString();
                            trw["Hata"] = "Operator çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        // The passengers are added as OnlyTransferCustomer entries under this one
                        // OnlyTransfer and are sent with it in a single UpdateOnlyTransfer call.
                        var xTr = new OnlyTransfer();
                        // This same UpdateOnlyTransfer call is used with State.Added here and with
                        // State.Deleted in the other two blocks. The State set on the record tells
                        // the service what to do with it.
                        xTr.State = State.Added;

                        // This is the RecId of the "Genel" authority for OnlyTransferList.
                        // FirstOrDefault gives 0 when AuthorityList has no such entry.
                        xTr.Authority = BelteTixMain.AuthorityList.Where(a => a.FormName == "OnlyTransferList" && a.Code == "Genel").Select(a => a.RecId).FirstOrDefault();
                        // File dates are parsed with the current culture, so the file's date
                        // format has to match the machine's settings. EndDate is taken from Return
                        // Date for one-way rows as well.
                        xTr.BeginDate = Convert.ToDateTime(row.Field<string>("Outbound Date"));
                        xTr.EndDate = Convert.ToDateTime(row.Field<string>("Return Date"));
                        // This is the key that GetOnlyTransferByVoucherService1 searches in the
                        // replacement and cancellation blocks. A later B or cancelled row with the
                        // same Booking Reference finds the record saved here.
                        xTr.Voucher = row.Field<string>("Booking Reference").ToString();
                        // This repeats the operator lookup checked above, so OperatorId equals the
                        // nonzero xOperator.
                        xTr.OperatorId = xOperators.Where(o => o.OperatorText == row.Field<string>("Transfer Supplier")).Select(o => o.OperatorId).FirstOrDefault();
                        // RecordDate is the moment of import on this machine, not a value from the
                        // file.
                        xTr.RecordDate = DateTime.Now;
                        // RecordUser is the UserCode of BelteTixMain.bizimUser.
                        xTr.RecordUser = BelteTixMain.bizimUser.UserCode;
                        // Without this column, Remark is left unset.
                        if (dt.Columns.Contains("Lead Guest Phone Number"))
                            xTr.Remark = "TelNo:" + row.Field<string>("Lead Guest Phone Number");
                        // The block only runs when this same cell converts to aTarihi, so SaleDate
                        // always equals the picked date.
                        xTr.SaleDate = Convert.ToDateTime(row.Field<string>("Booking Date"));

                        // One passenger is created for each adult, child and infant, and each one
                        // carries the lead guest's name. For example, Adults 2, Children 1 and
                        // Infants 1 gives four customers. Convert.ToInt32 gives 0 for a null cell,
                        // so no passengers of that kind are added. A non-numeric value throws and
                        // ends the import.
                        for (int i = 1; i <= Convert.ToInt32(row.Field<string>("Adults")); i++)
                        {
                            var xT = new OnlyTransferCustomer();
                            // Both the OnlyTransferCustomer and its Customer are marked Added, so
                            // the passenger goes to the service as a new entry along with the new
                            // booking.
                            xT.State = State.Added;
                            xT.Customer = new Customer();
                            xT.Customer.State = State.Added;
                            xT.Customer.Titler = "Mr";
                            xT.Customer.FirstName = row.Field<string>("Lead Guest First Name").ToString();
                            xT.Customer.LastName = row.Field<string>("Lead Guest Last Name").ToString();
                            // BirthDate and Age are fixed per passenger type rather than taken
                            // from the file, and CalcAge is 0.
                            xT.Customer.BirthDate = new DateTime(1977, 1, 1);
                            xT.Customer.Age = 40;
                            xT.Customer.CalcAge = 0;
                            // Ids that are not filled from the file are set to 0. The region ids
                            // on both legs, the arrival-from-hotel id and the departure-to-hotel
                            // id stay 0.
                            xT.ArrFromHotelId = 0;
                            xT.ArrFromRegionId = 0;
                            xT.ArrToRegionId = 0;
                            xT.ArrToFlightId = 0;
                            xT.DepFromFlightId = 0;
                            xT.DepFromRegionId = 0;
                            xT.DepToHotelId = 0;
                            xT.DepToRegionId = 0;

                            // The arrival leg runs from the outbound flight to the mapped hotel on
                            // Outbound Date, using the file's Vehicle as the transfer type.
                            xT.ArrFromFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                            // This is the same HotelRecId that passed the hotel check, so it is
                            // never 0 here.
                            xT.ArrToHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                            // Comes from the same cell as BeginDate, so every arrival leg falls on
                            // the booking's begin date.
                            xT.ArrTransferDate = Convert.ToDateTime(row.Field<string>("Outbound Date"));
                            // ArrTransfer is 1 on every imported passenger. Only the departure leg
                            // depends on One Way Return.
                            xT.ArrTransfer = 1;
                            // Equals xVehicleType from the vehicle check.
                            xT.ArrTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                            xT.ArrFreeTransfer = 0;

                            // Only a value of exactly "Return" after trimming, with matching case,
                            // adds the departure leg from the hotel to the return flight on Return
                            // Date. Any other value sets DepTransfer to 0 and leaves the departure
                            // ids at 0.
                            if (row.Field<string>("One Way Return").ToString().Trim() == "Return")
                            {
                                // The departure leaves from the same hotel the arrival went to.
                                xT.DepFromHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                // Return Flight Code already passed its mapping check, so this
                                // FlightId is nonzero.
                                xT.DepToFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                // Comes from the same cell as EndDate, so the departure leg falls
                                // on the booking's end date.
                                xT.DepTransferDate = Convert.ToDateTime(row.Field<string>("Return Date"));
                                xT.DepTransfer = 1;
                                xT.DepTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                xT.DepFreeTransfer = 0;
                            }
                            else
                            {
                                // For a value such as One Way, or return in lower case, only
                                // DepTransfer is written. The departure date, type and free flag
                                // keep the defaults of a new OnlyTransferCustomer.
                                xT.DepTransfer = 0;
                            }

                            xTr.OnlyTransferCustomers.Add(xT);
                        }

                        // A negative count adds nothing: the guard and the loop condition both
                        // need a positive number.
                        if (Convert.ToInt32(row.Field<string>("Children")) > 0)
                        {
                            for (int i = 1; i <= Convert.ToInt32(row.Field<string>("Children")); i++)
                            {
                                var xT = new OnlyTransferCustomer();
                                xT.State = State.Added;
                                xT.Customer = new Customer();
                                // Children get the title Chd and infants Inf. Together with Mr for
                                // adults, the title tells the three passenger kinds apart on the
                                // saved booking.
                                xT.Customer.Titler = "Chd";
                                xT.Customer.FirstName = row.Field<string>("Lead Guest First Name").ToString();
                                xT.Customer.LastName = row.Field<string>("Lead Guest Last Name").ToString();
                                xT.Customer.BirthDate = new DateTime(2010, 1, 1);
                                // As for adults, the birth date and age are constants for the
                                // passenger kind. The file supplies no ages.
                                xT.Customer.Age = 7;
                                xT.Customer.CalcAge = 0;
                                xT.ArrFromHotelId = 0;
                                xT.ArrFromRegionId = 0;
                                xT.ArrToRegionId = 0;
                                xT.ArrToFlightId = 0;
                                xT.DepFromFlightId = 0;
                                xT.DepFromRegionId = 0;
                                xT.DepToHotelId = 0;
                                xT.DepToRegionId = 0;

                                xT.ArrFromFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                xT.ArrToHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                xT.ArrTransferDate = Convert.ToDateTime(row.Field<string>("Outbound Date"));
                                xT.ArrTransfer = 1;
                                xT.ArrTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                xT.ArrFreeTransfer = 0;

                                if (row.Field<string>("One Way Return").ToString().Trim() == "Return")
                                {
                                    xT.DepFromHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                    xT.DepToFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                    xT.DepTransferDate = Convert.ToDateTime(row.Field<string>("Return Date"));
                                    xT.DepTransfer = 1;
                                    xT.DepTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                    xT.DepFreeTransfer = 0;
                                }
                                else
                                {
                                    xT.DepTransfer = 0;
                                }

                                xTr.OnlyTransferCustomers.Add(xT);
                            }
                        }

                        if (Convert.ToInt32(row.Field<string>("Infants")) > 0)
                        {
                            for (int i = 1; i <= Convert.ToInt32(row.Field<string>("Infants")); i++)
                            {
                                var xT = new OnlyTransferCustomer();
                                xT.State = State.Added;
                                xT.Customer = new Customer();
                                xT.Customer.Titler = "Inf";
                                xT.Customer.FirstName = row.Field<string>("Lead Guest First Name").ToString();
                                xT.Customer.LastName = row.Field<string>("Lead Guest Last Name").ToString();
                                xT.Customer.BirthDate = new DateTime(2016, 1, 1);
                                xT.Customer.Age = 1;
                                xT.Customer.CalcAge = 0;
                                xT.ArrFromHotelId = 0;
                                xT.ArrFromRegionId = 0;
                                xT.ArrToRegionId = 0;
                                xT.ArrToFlightId = 0;
                                xT.DepFromFlightId = 0;
                                xT.DepFromRegionId = 0;
                                xT.DepToHotelId = 0;
                                xT.DepToRegionId = 0;

                                xT.ArrFromFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                xT.ArrToHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                xT.ArrTransferDate = Convert.ToDateTime(row.Field<string>("Outbound Date"));
                                xT.ArrTransfer = 1;
                                xT.ArrTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                xT.ArrFreeTransfer = 0;

                                if (row.Field<string>("One Way Return").ToString().Trim() == "Return")
                                {
                                    xT.DepFromHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                    xT.DepToFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                    xT.DepTransferDate = Convert.ToDateTime(row.Field<string>("Return Date"));
                                    xT.DepTransfer = 1;
                                    xT.DepTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                    xT.DepFreeTransfer = 0;
                                }
                                else
                                {
                                    xT.DepTransfer = 0;
                                }

                                // Infants are added last. For example, Adults 2, Children 1 and
                                // Infants 1 gives a customer list of Mr, Mr, Chd, Inf.
                                xTr.OnlyTransferCustomers.Add(xT);
                            }
                        }

                        // A failed save lists the service message under the voucher and moves on
                        // to the next row. Rows saved earlier in the loop stay saved.
                        var xSave = BelteTixMain.rClient.UpdateOnlyTransfer(xTr);

                        // Here any nonzero ErrorType counts as a failure, whereas the lock and
                        // restore handlers on this form react only to errorTypes.Business.
                        if (xSave.ErrorType != 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Yeni";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = "";
                            // The service message goes through kelimeKontrol with false as the
                            // third argument, as the completion message does.
                            trw["Hata"] = BelteTixMain.kelimeKontrol(Name, xSave.Message, false);

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        xTr.State = State.Unchanged;
                    }
                    #endregion

                    #region Transfer Değişiklik
                    //Transfer Kaydı Var Değişiklik
                    if (row.Field<string>("Transfer Booking Status") == "Pending" && flgIlerigeri.Substring(flgIlerigeri.Length - 1, 1) == "B" && Convert.ToDateTime(row.Field<string>("Booking Date")) == aTarihi)
                    {
                        // This block handles Pending rows flagged B. The same mapping checks as
                        // for a new booking must pass before the stored record is touched.
                        var xHotel = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                        // Nothing is fetched or changed for this voucher until all five mappings
                        // pass. Notes from this block carry Tip Değişiklik, which keeps them apart
                        // from Yeni notes for the same voucher.
                        if (xHotel == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Accommodation Name").ToString();
                            trw["Hata"] = "Otel çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xFlightOutbound = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                        if (xFlightOutbound == null || xFlightOutbound == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Outbound Flight Code").ToString();
                            trw["Hata"] = "FlightCode çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xFlightReturn = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                        if (xFlightReturn == null || xFlightReturn == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Return Flight Code").ToString();
                            trw["Hata"] = "ReturnFlightCode çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xVehicleType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                        if (xVehicleType == null || xVehicleType == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Vehicle").ToString();
                            trw["Hata"] = "Araç çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xOperator = xOperators.Where(o => o.OperatorText == row.Field<string>("Transfer Supplier")).Select(o => o.OperatorId).FirstOrDefault();
                        if (xOperator == null || xOperator == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Transfer Supplier").ToString();
                            trw["Hata"] = "Operator çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        // The voucher is stored and searched by Booking Reference, while the A/B
                        // flag is read from Transfer Booking Reference. Both columns must describe
                        // the same booking for a replacement to hit the right record.
                        var yOnlyTransfer = BelteTixMain.rClient.GetOnlyTransferByVoucherService1(row.Field<string>("Booking Reference").ToString());
                        // A replacement requires an existing record for the voucher. Without one,
                        // the row is listed and no new record is created either.
                        if (yOnlyTransfer == null)
                        {
                            // AlanAdı stays empty because the missing piece is the stored record,
                            // not a single file value.
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = "";
                            trw["Hata"] = "Değişiklik yapılacak kayıt bulunamadı";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var volist = new List<string>();
                        volist.Clear();
                        volist.Add(row.Field<string>("Booking Reference").ToString());

                        // Operations are fetched only for this one voucher.
                        var opList = BelteTixMain.rClient.GetTransferOperationForOnlyTransfer(volist);

                        // Any operation for this voucher with a TourVehicleId above zero means a
                        // vehicle is assigned. The booking is then left as it is and listed, so a
                        // replacement never removes a transfer that already has a vehicle.
                        if (opList.Any(x => x.TourVehicleId > 0))
                        {
                            // This check comes after the lookup by voucher. A voucher with no
                            // stored record is therefore reported as not found and never reaches
                            // the operations fetch.
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = "";
                            trw["Hata"] = "Araç ataması yapılmış değişiklik yapılamadı";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        #region Yeni Transfer Ekleme

                        // The replacement is built from the file row in the same way as a new
                        // booking, under the same Booking Reference as the stored record it replaces.
                        var xTr = new OnlyTransfer();
                        // The replacement is inserted as a separate record. yOnlyTransfer is not
                        // changed in place; it is deleted further below.
                        xTr.State = State.Added;

                        xTr.Authority = BelteTixMain.AuthorityList.Where(a => a.FormName == "OnlyTransferList" && a.Code == "Genel").Select(a => a.RecId).FirstOrDefault();
                        xTr.BeginDate = Convert.ToDateTime(row.Field<string>("Outbound Date"));
                        xTr.EndDate = Convert.ToDateTime(row.Field<string>("Return Date"));
                        // This uses the same Booking Reference as yOnlyTransfer, so between the
                        // insert and the delete below two records share this voucher.
                        xTr.Voucher = row.Field<string>("Booking Reference").ToString();
                        xTr.OperatorId = xOperators.Where(o => o.OperatorText == row.Field<string>("Transfer Supplier")).Select(o => o.OperatorId).FirstOrDefault();
                        // A replacement carries UpdateDate and UpdateUser, where a new booking
                        // carries RecordDate and RecordUser.
                        xTr.UpdateDate = DateTime.Now;
                        xTr.UpdateUser = BelteTixMain.bizimUser.UserCode;
                        if (dt.Columns.Contains("Lead Guest Phone Number"))
                            xTr.Remark = "TelNo:" + row.Field<string>("Lead Guest Phone Number");
                        xTr.SaleDate = Convert.ToDateTime(row.Field<string>("Booking Date"));

                        // The passenger loops follow the new-booking ones. The replacement's
                        // passengers come only from the file row, and none are carried over from
                        // yOnlyTransfer.
                        for (int i = 1; i <= Convert.ToInt32(row.Field<string>("Adults")); i++)
                        {
                            var xT = new OnlyTransferCustomer();
                            xT.State = State.Added;
                            xT.Customer = new Customer();
                            xT.Customer.State = State.Added;
                            xT.Customer.Titler = "Mr";
                            xT.Customer.FirstName = row.Field<string>("Lead Guest First Name").ToString();
                            xT.Customer.LastName = row.Field<string>("Lead Guest Last Name").ToString();
                            xT.Customer.BirthDate = new DateTime(1977, 1, 1);
                            xT.Customer.Age = 40;
                            xT.Customer.CalcAge = 0;
                            xT.ArrFromHotelId = 0;
                            xT.ArrFromRegionId = 0;
                            xT.ArrToRegionId = 0;
                            xT.ArrToFlightId = 0;
                            xT.DepFromFlightId = 0;
                            xT.DepFromRegionId = 0;
                            xT.DepToHotelId = 0;
                            xT.DepToRegionId = 0;

                            xT.ArrFromFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                            xT.ArrToHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                            xT.ArrTransferDate = Convert.ToDateTime(row.Field<string>("Outbound Date"));
                            xT.ArrTransfer = 1;
                            xT.ArrTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                            xT.ArrFreeTransfer = 0;

                            if (row.Field<string>("One Way Return").ToString().Trim() == "Return")
                            {
                                xT.DepFromHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                xT.DepToFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                xT.DepTransferDate = Convert.ToDateTime(row.Field<string>("Return Date"));
                                xT.DepTransfer = 1;
                                xT.DepTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                xT.DepFreeTransfer = 0;
                            }
                            else
                            {
                                xT.DepTransfer = 0;
                            }

                            xTr.OnlyTransferCustomers.Add(xT);
                        }

                        if (Convert.ToInt32(row.Field<string>("Children")) > 0)
                        {
                            for (int i = 1; i <= Convert.ToInt32(row.Field<string>("Children")); i++)
                            {
                                var xT = new OnlyTransferCustomer();
                                xT.State = State.Added;
                                xT.Customer = new Customer();
                                xT.Customer.Titler = "Chd";
                                xT.Customer.FirstName = row.Field<string>("Lead Guest First Name").ToString();
                                xT.Customer.LastName = row.Field<string>("Lead Guest Last Name").ToString();
                                xT.Customer.BirthDate = new DateTime(2010, 1, 1);
                                xT.Customer.Age = 7;
                                xT.Customer.CalcAge = 0;
                                xT.Customer.Country = 36;
                                xT.ArrFromHotelId = 0;
                                xT.ArrFromRegionId = 0;
                                xT.ArrToRegionId = 0;
                                xT.ArrToFlightId = 0;
                                xT.DepFromFlightId = 0;
                                xT.DepFromRegionId = 0;
                                xT.DepToHotelId = 0;
                                xT.DepToRegionId = 0;

                                xT.ArrFromFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                xT.ArrToHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                xT.ArrTransferDate = Convert.ToDateTime(row.Field<string>("Outbound Date"));
                                xT.ArrTransfer = 1;
                                xT.ArrTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                xT.ArrFreeTransfer = 0;

                                if (row.Field<string>("One Way Return").ToString().Trim() == "Return")
                                {
                                    xT.DepFromHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                    xT.DepToFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                    xT.DepTransferDate = Convert.ToDateTime(row.Field<string>("Return Date"));
                                    xT.DepTransfer = 1;
                                    xT.DepTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                    xT.DepFreeTransfer = 0;
                                }
                                else
                                {
                                    xT.DepTransfer = 0;
                                }

                                xTr.OnlyTransferCustomers.Add(xT);
                            }
                        }

                        if (Convert.ToInt32(row.Field<string>("Infants")) > 0)
                        {
                            for (int i = 1; i <= Convert.ToInt32(row.Field<string>("Infants")); i++)
                            {
                                var xT = new OnlyTransferCustomer();
                                xT.State = State.Added;
                                xT.Customer = new Customer();
                                xT.Customer.Titler = "Inf";
                                xT.Customer.FirstName = row.Field<string>("Lead Guest First Name").ToString();
                                xT.Customer.LastName = row.Field<string>("Lead Guest Last Name").ToString();
                                xT.Customer.BirthDate = new DateTime(2016, 1, 1);
                                xT.Customer.Age = 1;
                                xT.Customer.CalcAge = 0;
                                xT.Customer.Country = 36;
                                xT.ArrFromHotelId = 0;
                                xT.ArrFromRegionId = 0;
                                xT.ArrToRegionId = 0;
                                xT.ArrToFlightId = 0;
                                xT.DepFromFlightId = 0;
                                xT.DepFromRegionId = 0;
                                xT.DepToHotelId = 0;
                                xT.DepToRegionId = 0;

                                xT.ArrFromFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                xT.ArrToHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                xT.ArrTransferDate = Convert.ToDateTime(row.Field<string>("Outbound Date"));
                                xT.ArrTransfer = 1;
                                xT.ArrTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                xT.ArrFreeTransfer = 0;

                                if (row.Field<string>("One Way Return").ToString().Trim() == "Return")
                                {
                                    xT.DepFromHotelId = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                                    xT.DepToFlightId = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                                    xT.DepTransferDate = Convert.ToDateTime(row.Field<string>("Return Date"));
                                    xT.DepTransfer = 1;
                                    xT.DepTransferType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                                    xT.DepFreeTransfer = 0;
                                }
                                else
                                {
                                    xT.DepTransfer = 0;
                                }

                                xTr.OnlyTransferCustomers.Add(xT);
                            }
                        }

                        // The previous record for this voucher is still stored, so a failure
                        // here keeps it and the row is listed with the service message.
                        var xSaveYeni = BelteTixMain.rClient.UpdateOnlyTransfer(xTr);

                        if (xSaveYeni.ErrorType != 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = "";
                            trw["Hata"] = BelteTixMain.kelimeKontrol(Name, xSaveYeni.Message, false);

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        xTr.State = State.Unchanged;

                        #endregion Yeni Transfer Ekleme

                        // The old record is deleted only once its replacement is saved. If this
                        // delete fails, both records stay and the row is listed with the service
                        // message.
                        yOnlyTransfer.State = State.Deleted;
                        // The record fetched from the service goes back as a whole, with only its
                        // State changed to Deleted.
                        var xSave = BelteTixMain.rClient.UpdateOnlyTransfer(yOnlyTransfer);

                        // Both this failure and a failed insert give Tip Değişiklik with an empty
                        // AlanAdı. Only the service message in Hata shows which step failed.
                        if (xSave.ErrorType != 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "Değişiklik";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = "";
                            trw["Hata"] = BelteTixMain.kelimeKontrol(Name, xSave.Message, false);

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        yOnlyTransfer.State = State.Unchanged;
                    }
                    #endregion

                    #region İptal
                    //Transfer Kaydı Var Cancelled
                    if (row.Field<string>("Transfer Booking Status") == "Cancelled" && flgIlerigeri.Substring(flgIlerigeri.Length - 1, 1) == "A" && Convert.ToDateTime(row.Field<string>("Booking Date")) == aTarihi)
                    {
                        // A cancellation still needs every cross mapping to succeed, although only
                        // the voucher is used to delete. A row with any unmapped value is listed
                        // and not cancelled.
                        var xHotel = xHotelOperator.Where(h => h.OperatorHotelCode == row.Field<string>("Accommodation Name")).Select(h => h.HotelRecId).FirstOrDefault();
                        // Notes from this block carry Tip İptal. A voucher whose hotel text has no
                        // cross entry for the operator cannot be cancelled until that entry
                        // exists.
                        if (xHotel == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "İptal";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Accommodation Name").ToString();
                            trw["Hata"] = "Otel çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xFlightOutbound = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Outbound Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                        if (xFlightOutbound == null || xFlightOutbound == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "İptal";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Outbound Flight Code").ToString();
                            trw["Hata"] = "FlightCode çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xFlightReturn = xFlight.Where(f => f.OperatorFlight == row.Field<string>("Return Flight Code")).Select(f => f.FlightId).FirstOrDefault();
                        if (xFlightReturn == null || xFlightReturn == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "İptal";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Return Flight Code").ToString();
                            trw["Hata"] = "ReturnFlightCode çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xVehicleType = xTransferTypes.Where(t => t.OperatorTransferType == row.Field<string>("Vehicle")).Select(t => t.TransferTypeId).FirstOrDefault();
                        if (xVehicleType == null || xVehicleType == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "İptal";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Vehicle").ToString();
                            trw["Hata"] = "Araç çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var xOperator = xOperators.Where(o => o.OperatorText == row.Field<string>("Transfer Supplier")).Select(o => o.OperatorId).FirstOrDefault();
                        if (xOperator == null || xOperator == 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "İptal";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = row.Field<string>("Transfer Supplier").ToString();
                            trw["Hata"] = "Operator çaprazlama yok";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        // If no record exists for the voucher, nothing is cancelled and the row is
                        // listed.
                        var yOnlyTransfer = BelteTixMain.rClient.GetOnlyTransferByVoucherService1(row.Field<string>("Booking Reference").ToString());
                        if (yOnlyTransfer == null)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "İptal";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = "";
                            // AlanAdı is empty because what is missing is the stored record, not a
                            // file value.
                            trw["Hata"] = "İptal edilecek kayıt bulunamadı";
                            tablo.Rows.Add(trw);
                            continue;
                        }

                        var volist = new List<string>();
                        volist.Clear();
                        volist.Add(row.Field<string>("Booking Reference").ToString());

                        // The same operation check as in the replacement block, run for the one
                        // voucher in volist.
                        var opList = BelteTixMain.rClient.GetTransferOperationForOnlyTransfer(volist);

                        // A booking with an assigned vehicle is not cancelled and is listed
                        // instead.
                        if (opList.Any(x => x.TourVehicleId > 0))
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "İptal";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = "";
                            trw["Hata"] = "Araç ataması yapılmış iptal yapılamadı";

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        // The deletion acts on the record fetched by voucher. The row's dates and
                        // passenger counts are not compared with that record.
                        yOnlyTransfer.State = State.Deleted;
                        // Only the State changes before sending; otherwise the record goes back to
                        // UpdateOnlyTransfer as it was fetched.
                        var xSave = BelteTixMain.rClient.UpdateOnlyTransfer(yOnlyTransfer);

                        // A failed delete leaves the booking in place and lists the service
                        // message with Tip İptal.
                        if (xSave.ErrorType != 0)
                        {
                            DataRow trw = tablo.NewRow();
                            trw["Tip"] = "İptal";
                            trw["Voucher"] = row.Field<string>("Booking Reference").ToString();
                            trw["AlanAdı"] = "";
                            trw["Hata"] = BelteTixMain.kelimeKontrol(Name, xSave.Message, false);

                            tablo.Rows.Add(trw);
                            continue;
                        }

                        // A successful cancellation is also written to tablo, so the notes window
                        // opens whenever at least one booking was cancelled.
                        DataRow trw2 = tablo.NewRow();
                        // Tip İptal Edildi marks a success, while failed cancellations carry
                        // İptal, so the two can be told apart in the notes window.
                        trw2["Tip"] = "İptal Edildi";
                        trw2["Voucher"] = row.Field<string>("Booking Reference").ToString();
                        trw2["AlanAdı"] = "";
                        trw2["Hata"] = "İptal Gerçekleşti";

                        tablo.Rows.Add(trw2);

                        yOnlyTransfer.State = State.Unchanged;
                    }
                    #endregion
                }

                // This message is shown after every run, even when some or all rows were skipped.
                // The details appear only in the notes window.
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Aktarım tamamlandı", false));

                // Each tablo row is passed on with its four columns in the order Tip, Voucher,
                // AlanAdı, Hata.
                var xErrList = tablo.AsEnumerable()
                    .Select(r => new
                    {
                        Tip = r.Field<string>("Tip"),
                        Voucher = r.Field<string>("Voucher"),
                        AlanAdı = r.Field<string>("AlanAdı"),
                        Hata = r.Field<string>("Hata")
                    }).ToList();

                // When no row was skipped or failed and nothing was cancelled, the notes window is
                // not opened.
                if (xErrList.Any())
                {
                    ResCalcErros frmErr = new ResCalcErros();
                    // Because this form owns the notes window, the window stays in front of it and
                    // is minimized and closed along with it.
                    frmErr.Owner = this;
                    // Data gets one entry per notes row in the order the rows were added, which
                    // follows the order of rows in the file.
                    frmErr.Data = xErrList;
                    frmErr.Show(null, "Csv Aktarım Notları");
                }
            }
        }
    }
}
