/*
 * Event handlers on the transfer operation form act on the rows selected in gridView2 and talk to
 * the service through BelteTixMain.rClient, with radioGroup1's index choosing the side. Index 0
 * works on Arr-prefixed fields and any other index on Dep-prefixed fields. One handler clears
 * operation links from rows not yet placed on a vehicle; a popup pair writes a duty code to each
 * selected row. Another groups the selected rows by vehicle, requests a price for each reservation
 * detail and collects failures into a list shown at the end. The last reads an Excel sheet through
 * GetExcelObject and updates vehicle plates and tour vehicle codes, using the cached
 * BelteTixMain.VehicleList.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {
        /// <summary>
        /// Clears the Arr or Dep operation links for each selected row that has no vehicle.
        /// Only-transfer rows are reset through their OnlyTransfer records and other rows through
        /// their Reservation records. Each affected record is reloaded from the service, changed in
        /// memory and saved whole.
        /// </summary>
        private void barButtonItem48_ItemClick(object sender, ItemClickEventArgs e)
        {
            int[] selectedRows = this.gridView2.GetSelectedRows();
            // An empty selection does nothing at all, and simpleButton1 is not clicked either.
            if (selectedRows.Count<int>() > 0)
            {
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    int handle = selectedRows[i];
                    TransferInfo transferInfo = (TransferInfo)this.gridView2.GetRow(handle);
                    // The index is read again for each row, so every row in one click uses the
                    // same side. Index 0 resets the Arr fields and any other index resets the Dep
                    // fields.
                    int direction = Convert.ToInt32(this.radioGroup1.SelectedIndex);
                    if (transferInfo != null)
                    {
                        int? tourVehicleId = transferInfo.TourVehicleId;
                        // A row that already has a vehicle id above 0 ends the whole handler after
                        // the message. Rows earlier in the selection have already been saved,
                        // later rows are not touched, and simpleButton1 is not clicked.
                        if ((tourVehicleId.GetValueOrDefault() > 0) && tourVehicleId.HasValue)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Önce Mevcut Kaydı Araçtan Çıkarınız", false));
                            return;
                        }
                        else
                        {
                            byte? onlyTansfer = transferInfo.OnlyTansfer;
                            // A value of 1 sends the row through the only-transfer records. A null
                            // or any other value sends it through the reservation records below.
                            if ((onlyTansfer.GetValueOrDefault() == 1) && onlyTansfer.HasValue)
                            {
                                List<OTCustomer> onlyTransferCustomers = BelteTixMain.rClient.GetOnlyTransferCustomers(transferInfo.RecId, direction);
                                // Grouping on OnlyTransferId gives each record once, so a record
                                // shared by several customers is loaded and saved only once. For
                                // example, customers with ids 7, 7 and 9 give [7, 9].
                                List<int> onlyTransferIds = onlyTransferCustomers.GroupBy<OTCustomer, int>(delegate(OTCustomer c)
                                {
                                    return c.OnlyTransferId;
                                }).Select(delegate(IGrouping<int, OTCustomer> g)
                                {
                                    return g.Key;
                                }).ToList<int>();
                                foreach (int onlyTransferId in onlyTransferIds)
                                {
                                    // The full record is fetched again, and every customer on it
                                    // is reset, not only the customers returned by the earlier
                                    // call.
                                    OnlyTransfer onlyTransfer = BelteTixMain.rClient.GetOnlyTransferService1(onlyTransferId);
                                    if (onlyTransfer != null)
                                    {
                                        if (direction == 0)
                                        {
                                            onlyTransfer.OnlyTransferCustomers.ForEach(delegate(OnlyTransferCustomer c)
                                            {
                                                c.ArrOperationId = new int?(0);
                                            });
                                        }
                                        else
                                        {
                                            onlyTransfer.OnlyTransferCustomers.ForEach(delegate(OnlyTransferCustomer c)
                                            {
                                                c.DepOperationId = new int?(0);
                                            });
                                        }
                                        // Every customer is flagged State.Modified after its id
                                        // change, whichever side was reset, and before
                                        // UpdateOnlyTransfer is called.
                                        onlyTransfer.OnlyTransferCustomers.ForEach(delegate(OnlyTransferCustomer c)
                                        {
                                            c.State = State.Modified;
                                        });
                                        BelteTixMain.rClient.UpdateOnlyTransfer(onlyTransfer);
                                    }
                                }
                            }
                            else
                            {
                                List<TransferCustomers> transferCustomers = BelteTixMain.rClient.GetTransferCustomers(transferInfo.RecId, direction);
                                // A null customer list leaves this row without changes and moves
                                // on to the next selected row.
                                if (transferCustomers != null)
                                {
                                    // Distinct reservation ids mean a reservation with several
                                    // customers on this row is updated once.
                                    List<int> reservationIds = transferCustomers.GroupBy<TransferCustomers, int>(delegate(TransferCustomers c)
                                    {
                                        return c.ReservationId;
                                    }).Select(delegate(IGrouping<int, TransferCustomers> g)
                                    {
                                        return g.Key;
                                    }).ToList<int>();
                                    using (List<int>.Enumerator enumerator = reservationIds.GetEnumerator())
                                    {
                                        while (enumerator.MoveNext())
                                        {
                                            int reservationId = enumerator.Current;
                                            // The whole reservation is reloaded, so the Arr or Dep
                                            // id is zeroed on all of its customers.
                                            Reservation reservation = BelteTixMain.rClient.GetReservationService1(reservationId);
                                            if (reservation != null)
                                            {
                                                if (direction == 0)
                                                {
                                                    reservation.ReservationCustomers.ForEach(delegate(ReservationCustomer c)
                                                    {
                                                        c.ArrId = new int?(0);
                                                    });
                                                }
                                                else
                                                {
                                                    reservation.ReservationCustomers.ForEach(delegate(ReservationCustomer c)
                                                    {
                                                        c.DepId = new int?(0);
                                                    });
                                                }
                                                reservation.ReservationCustomers.ForEach(delegate(ReservationCustomer c)
                                                {
                                                     c.State = State.Modified;
                                                });
                                                // The Customer reference is cleared on every
                                                // reservation customer before the save. The customer
                                                // ids set above stay in place.
                                                reservation.ReservationCustomers.ForEach(delegate(ReservationCustomer c)
                                                {
                                                    c.Customer = null;
                                                });
                                                // Every detail is flagged Modified. In direction 0
                                                // its detail customers are also flagged Modified
                                                // after their TransferArrId is zeroed. In any other
                                                // direction only TransferDepId is zeroed.
                                                foreach (ReservationDetail detail in reservation.ReservationDetails)
                                                {
                                                    detail.State = State.Modified;
                                                    if (direction == 0)
                                                    {
                                                        detail.ReservationDetailCustomers.ForEach(delegate(ReservationDetailCustomer c)
                                                        {
                                                            c.TransferArrId = new int?(0);
                                                        });
                                                        detail.ReservationDetailCustomers.ForEach(delegate(ReservationDetailCustomer c)
                                                        {
                                                            c.State = State.Modified;
                                                        });
                                                    }
                                                    else
                                                    {
                                                        detail.ReservationDetailCustomers.ForEach(delegate(ReservationDetailCustomer c)
                                                        {
                                                            c.TransferDepId = new int?(0);
                                                        });
                                                    }
                                                    // For both directions, Seperate is reset to 0 on
                                                    // every detail customer, and the detail's
                                                    // HotelRoomType and Board references are cleared
                                                    // before the reservation is saved.
                                                    detail.ReservationDetailCustomers.ForEach(delegate(ReservationDetailCustomer c)
                                                    {
                                                        c.Seperate = new int?(0);
                                                    });
                                                    detail.HotelRoomType = null;
                                                    detail.Board = null;
                                                }
                                                BelteTixMain.rClient.UpdateReservation(reservation);
                                            }
                                        }
                                        continue;
                                    }
                                }
                                continue;
                            }
                        }
                    }
                }
                // Reached only when no selected row stopped the handler early. It runs
                // simpleButton1's click handler once, after all the saves.
                this.simpleButton1.PerformClick();
            }
        }
        private void barButtonItem49_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the popup holding textEdit1. simpleButton11 applies the value typed there and
            // simpleButton12 closes the popup without changes.
            this.popupControlContainer1.Show();
        }
        private void simpleButton12_Click(object sender, EventArgs e)
        {
            this.popupControlContainer1.Hide();
        }
        private void simpleButton11_Click(object sender, EventArgs e)
        {
            // The popup is hidden before any save, so it is already closed if a service call
            // fails.
            this.popupControlContainer1.Hide();
            int[] selectedRows = this.gridView2.GetSelectedRows();
            for (int i = 0; i < selectedRows.Length; i++)
            {
                int handle = selectedRows[i];
                TransferInfo transferInfo = (TransferInfo)this.gridView2.GetRow(handle);
                // A handle with no data row, such as a group row, is skipped.
                if (transferInfo == null)
                    continue;
                // The text is copied as it stands, so an empty box writes an empty duty code. Each
                // row is saved at once with its own call.
                transferInfo.DutyCodeRow = this.textEdit1.Text;
                BelteTixMain.rClient.UpdateTransferInfo(transferInfo);
                // Focus follows the last row written. MoveNext after the loop then moves focus one
                // row past it.
                this.gridView2.FocusedRowHandle = handle;
            }
            this.gridView2.MoveNext();
        }
        /// <summary>
        /// Prices every vehicle that has at least one selected row. Locked vehicles, vehicles
        /// spread over several sub-regions, service errors and missing prices are each recorded in
        /// errorLogs rather than stopping the run.
        /// </summary>
        private void barButtonItem50_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait form is only opened when it is not already showing. It is closed at the end
            // only if it is still visible.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();

            List<TransferPriceErrorLog> errorLogs = new List<TransferPriceErrorLog>();
            int[] selectedRows = this.gridView2.GetSelectedRows();
            int direction = Convert.ToInt32(this.radioGroup1.SelectedIndex);
            List<TransferCustomers> vehicleCustomers = new List<TransferCustomers>();
            List<TransferInfo> rowsToPrice = new List<TransferInfo>();
            for (int i = 0; i < selectedRows.Length; i++)
            {
                int handle = selectedRows[i];
                // Each handle is focused and selected in turn, so the last selected row keeps
                // focus when the loop ends.
                this.gridView2.FocusedRowHandle = handle;
                this.gridView2.SelectRow(handle);
                TransferInfo transferInfo = (TransferInfo)this.gridView2.GetRow(handle);
                // Rows with no vehicle (null or 0), and handles with no data row such as a group
                // row, are skipped silently and produce neither a price nor an error.
                if (transferInfo != null && transferInfo.TourVehicleId.GetValueOrDefault() != 0)
                {
                    TourVehicle tourVehicle = BelteTixMain.rClient.GetTransferVehicle(transferInfo.TourVehicleId.GetValueOrDefault());
                    // A vehicle whose Lock flag is true is logged with the grid row handle in the
                    // Vehicle column, not the vehicle id. A vehicle the service does not return,
                    // shown by null, is priced like an unlocked one.
                    if (tourVehicle != null && tourVehicle.Lock.GetValueOrDefault())
                    {
                        errorLogs.Add(new TransferPriceErrorLog
                        {
                            Vehicle = handle.ToString(),
                            Message = "Araç kilitli durumda,hesaplama yapılmadı"
                        });
                    }
                    else
                    {
                        rowsToPrice.Add(transferInfo);
                    }
                }
            }
            // The ids are distinct and keep the order in which they first appear. For example,
            // rows on vehicles 5, 8, 5 give [5, 8].
            List<int> vehicleIds = (from r in rowsToPrice
                               group r by r.TourVehicleId.GetValueOrDefault() into r
                               select r.Key).ToList<int>();
            using (List<int>.Enumerator enumerator = vehicleIds.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int vehicleId = enumerator.Current;
                    // A null list leaves this vehicle out of pricing without any error entry. An
                    // empty list has the same effect because it adds no customers.
                    List<TransferCustomers> transferCustomersForVehicle = BelteTixMain.rClient.GetTransferCustomersForVehicle(vehicleId, direction);
                    if (transferCustomersForVehicle != null)
                    {
                        // Each customer is copied into a new object, and only the listed fields
                        // are carried over. TourVehicleId is stamped with the id that was queried,
                        // so the later per-vehicle grouping uses that id whatever the service
                        // sent. Within each vehicle the copies are ordered by Sira.
                        List<TransferCustomers> transferCustomers = (from v in (from cl in (from c in transferCustomersForVehicle
                                                                                            select new TransferCustomers
                                                                                            {
                                                                                                Address1 = c.Address1,
                                                                                                Address2 = c.Address2,
                                                                                                Country = c.Country,
                                                                                                Age = c.Age,
                                                                                                BirthDate = c.BirthDate,
                                                                                                Code1 = c.Code1,
                                                                                                Code2 = c.Code2,
                                                                                                Code3 = c.Code3,
                                                                                                orderno = c.orderno,
                                                                                                CustomerId = c.CustomerId,
                                                                                                Fax = c.Fax,
                                                                                                FirstName = c.FirstName,
                                                                                                LastName = c.LastName,
                                                                                                MobilPhone = c.MobilPhone,
                                                                                                PassNo = c.PassNo,
                                                                                                PassSerialNo = c.PassSerialNo,
                                                                                                Phone = c.Phone,
                                                                                                Seperate = c.Seperate,
                                                                                                ReservationDetailId = c.ReservationDetailId,
                                                                                                Sira = c.Sira,
                                                                                                TcNo = c.TcNo,
                                                                                                Titler = c.Titler,
                                                                                                TransferRemark = c.TransferRemark,
                                                                                                Voucher = c.Voucher,
                                                                                                ReservationId = c.ReservationId,
                                                                                                TourVehicleId = vehicleId,
                                                                                                RegionId = c.RegionId
                                                                                            })
                                                                                            select cl).ToList<TransferCustomers>()
                                                                      orderby v.Sira
                                                                      select v).ToList<TransferCustomers>();
                        vehicleCustomers.AddRange(transferCustomers);
                    }
                }
            }
            if (vehicleCustomers.Any<TransferCustomers>())
            {
                // These are the vehicles that returned at least one customer, in the order they
                // were queried. Their count sets the progress bar maximum.
                List<int> pricedVehicleIds = (from r in vehicleCustomers
                                   group r by r.TourVehicleId into r
                                   select r.Key).ToList<int>();
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, true);
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarMaximum, pricedVehicleIds.Count);
                int vehicleNumber = 1;
                using (List<int>.Enumerator enumerator = pricedVehicleIds.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int tourVehicleId = enumerator.Current;
                        // The text and bar position run from 1 up to the vehicle count. For
                        // example, the second of three vehicles shows 2/3 with the bar at 2.
                        BelteTixMain.Splash.SetWaitFormDescription(string.Format("Araç : {0}/{1}",vehicleNumber,pricedVehicleIds.Count));
                        BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPosition, vehicleNumber);
                        vehicleNumber++;
                        // The first selected row on this vehicle supplies the transfer type for
                        // the whole vehicle. Other selected rows on the same vehicle do not affect
                        // it.
                        TransferInfo firstRow = rowsToPrice.FirstOrDefault((TransferInfo r) => r.TourVehicleId == tourVehicleId);
                        // These are the distinct reservation details of the customers on this
                        // vehicle. A price is requested for each one in the loop below.
                        List<int> detailIds = (from r in vehicleCustomers.Where((TransferCustomers r) => r.TourVehicleId == tourVehicleId)
                                           group r by r.ReservationDetailId.Value into r
                                           select r.Key).ToList<int>();
                        List<int> regions = (from r in vehicleCustomers.Where((TransferCustomers r) => r.TourVehicleId == tourVehicleId)
                                             group r by r.RegionId into r
                                             select r.Key).ToList<int>();
                        // Region ids are mapped to sub-regions through the cached
                        // BelteTixMain.regionList. An id that is not in the cache contributes
                        // nothing, so the count can be 0 and pricing still goes ahead.
                        List<int> subRegionIds = (from t in (from r in BelteTixMain.regionList
                                                      where regions.Contains(r.RecId)
                                                      select r).GroupBy((Region g) => g.SubRegionId)
                                           select t.Key).ToList<int>();
                        // A customer with a null CustomerId is counted as id 0. The full list goes
                        // with every request for this vehicle.
                        List<int> customerIds = (from r in vehicleCustomers.Where((TransferCustomers r) => r.TourVehicleId == tourVehicleId)
                                           group r by r.CustomerId.GetValueOrDefault() into r
                                           select r.Key).ToList<int>();
                        // Customers from two or more sub-regions in one vehicle give a single log
                        // entry for the vehicle, and none of its details are priced.
                        if (subRegionIds.Count > 1)
                        {
                            errorLogs.Add(new TransferPriceErrorLog
                            {
                                Vehicle = tourVehicleId.ToString(),
                                Message = "Aynı araç içerisinde birden fazla bölge oldugundan hesaplanamadı"
                            });
                        }
                        else
                        {
                            // Types 3 and 4 are sent to the service as 1 and 2. Every other value,
                            // including a null read as 0, is sent unchanged. For example, a row
                            // with TransferType 4 is priced as type 2.
                            byte transferType = firstRow.TransferType.GetValueOrDefault();
                            if (firstRow.TransferType.GetValueOrDefault() == 3)
                            {
                                transferType = 1;
                            }
                            if (firstRow.TransferType.GetValueOrDefault() == 4)
                            {
                                transferType = 2;
                            }
                            // Each request names one detail as ReservationId and lists the
                            // vehicle's other details in Reservations. For example, details [10,
                            // 11, 12] give a request for 11 with [10, 12], and the same customer
                            // list each time.
                            foreach (int detailId in detailIds)
                            {
                                List<int> otherDetailIds = new List<int>();
                                otherDetailIds.AddRange(detailIds);
                                otherDetailIds.Remove(detailId);
                                TransferPriceForVehicleRequest transferPriceForVehicleRequest = new TransferPriceForVehicleRequest();
                                transferPriceForVehicleRequest.ReservationId = detailId;
                                transferPriceForVehicleRequest.TransferType = transferType;
                                transferPriceForVehicleRequest.Reservations = otherDetailIds;
                                transferPriceForVehicleRequest.Customers = customerIds;
                                InvoiceCalcRow invoiceCalcRow = BelteTixMain.rClient.CalculateTransferVehiclePrice(transferPriceForVehicleRequest);
                                // Only the message and the price fields of the returned row are
                                // checked here. The row is not kept after this check.
                                if (invoiceCalcRow.Message.ErrorType != ErrorType.Success)
                                {
                                    errorLogs.Add(new TransferPriceErrorLog
                                    {
                                        Vehicle = tourVehicleId.ToString(),
                                        Message = invoiceCalcRow.Message.Message
                                    });
                                }
                                else
                                {
                                    // A missing side counts only when its flag is set and its
                                    // price is null or 0. When both sides are missing, both texts
                                    // are joined into one log entry for the vehicle.
                                    string missingPrices = string.Empty;
                                    double? transferPrice = invoiceCalcRow.ArrivalTransferPrice;
                                    if (transferPrice.GetValueOrDefault(0.0) == 0.0 && invoiceCalcRow.ArrivalTransfer)
                                    {
                                        missingPrices += "Geliş Transfer Fiyatı bulunamadı.";
                                    }
                                    transferPrice = invoiceCalcRow.DepartureTransferPrice;
                                    if (transferPrice.GetValueOrDefault(0.0) == 0.0 && invoiceCalcRow.DepartureTransfer)
                                    {
                                        missingPrices += "Dönüş Transfer Fiyatı bulunamadı.";
                                    }
                                    if (!string.IsNullOrEmpty(missingPrices))
                                    {
                                        errorLogs.Add(new TransferPriceErrorLog
                                        {
                                            Vehicle = tourVehicleId.ToString(),
                                            Message = missingPrices
                                        });
                                    }
                                }
                            }
                            continue;
                        }
                    }
                }
            }

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            // The error window opens only when at least one entry was logged. A run with no
            // problems closes the wait form and shows nothing.
            if (errorLogs.Any<TransferPriceErrorLog>())
            {
                ResCalcErros resCalcErros = new ResCalcErros();
                resCalcErros.Owner = this;
                resCalcErros.Data = errorLogs;
                resCalcErros.Show(null, "Transfer Fiyatı Hata Listesi");
            }
        }
        /// <summary>
        /// Updates plates and tour vehicle codes from a workbook. It finds the needed columns by
        /// their header text in row 1, then reads each row from row 2 down to the last used row.
        /// </summary>
        private void barButtonItem51_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel Dosyasi(*.xls)|*.xls|2007 ve ustu (*.xlsx)|*.xlsx|Other (*.xlsm)|*.xlsm";
                openFileDialog.Title = "Excel Dosyası Seç";
                openFileDialog.DefaultExt = "xls";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Data comes back as the sheet's value array, which uses 1-based row and
                    // column indexes, so [1, column] is the header row.
                    ExcelBaseObject excelObject = this.GetExcelObject(openFileDialog.FileName);
                    // A workbook that gave no data ends the import without any message.
                    if (excelObject.Data == null)
                    {
                        return;
                    }
                    bool hasMore = true;
                    int i = 2;
                    int recordNoColumn = 0;
                    int plateColumn = 0;
                    int codeColumn = 0;
                    int column = 1;
                    // Headers are scanned from column 1 and the scan stops at the first empty
                    // header cell, at the used column count or after column 40. If a header
                    // appears twice, the later column is used.
                    while (hasMore)
                    {
                        if (column > 40)
                        {
                            hasMore = false;
                        }
                        else
                        {
                            if (excelObject.Data[1, column] == null)
                            {
                                hasMore = false;
                            }
                            else
                            {
                                string header = excelObject.Data[1, column].ToString().Trim();
                                if (header == "Plaka No")
                                {
                                    plateColumn = column;
                                }
                                if (header == "Araç Kayıt No")
                                {
                                    recordNoColumn = column;
                                }
                                if (header == "No")
                                {
                                    codeColumn = column;
                                }
                                column++;
                                hasMore = (excelObject.ColumnCount >= column);
                            }
                        }
                    }
                    i = 2;
                    hasMore = true;
                    // A column index of 0 means its header was never found. All three headers must
                    // be present before any row is read.
                    if (plateColumn == 0 || recordNoColumn == 0 || codeColumn == 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç güncellemesi tamamlanamadı Plaka No yada Araç Kayıt No yada No alanları excelde bulunamadı.", false), BelteTixMain.kelimeKontrol(this.Name, "Bilgi", false), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {

                        while (hasMore)
                        {
                            string vehicleCode;

                            // A row with an empty record number cell is skipped. The loop ends
                            // once i passes the used row count.
                            if (excelObject.Data[i, recordNoColumn] == null)
                            {
                                i++;
                                hasMore = (excelObject.Count >= i);
                            }
                            else
                            {
                                // Convert.ToString turns an empty code cell into an empty string.
                                // No vehicle is found for it, so the row is skipped.
                                vehicleCode = Convert.ToString(excelObject.Data[i, codeColumn]).Trim();
                                // The record number cell is parsed through its text, so a cell
                                // holding 125 gives 125. A value of 0 or less skips the row.
                                int tourVehicleId = Convert.ToInt32( excelObject.Data[i, recordNoColumn].ToString());
                                if (tourVehicleId > 0)
                                {
                                    TourVehicle tourVehicle = BelteTixMain.rClient.GetTourVehicle(tourVehicleId);
                                    if (tourVehicle != null)
                                    {
                                        // The sheet's "No" value is looked up against the cached
                                        // vehicle codes. Rows with an unknown or empty code are skipped
                                        // without any message.
                                        Vehicle vehicle = BelteTixMain.VehicleList.FirstOrDefault((Vehicle r) => r.Code == vehicleCode);
                                        // This path moves i forward by itself because continue
                                        // skips the shared increment at the end of the loop.
                                        if (vehicle == null)
                                        {
                                            i++;
                                            hasMore = (excelObject.Count >= i);
                                            continue;
                                        }
                                        else
                                        {
                                            // The vehicle is fetched again by the RecId of the
                                            // cached entry, and the plate from the same sheet row
                                            // is written to it.
                                            Vehicle storedVehicle = BelteTixMain.rClient.GetVehicle(vehicle.RecId);
                                            if (storedVehicle != null)
                                            {
                                                storedVehicle.State = State.Modified;
                                                // An empty plate cell stores an empty plate.
                                                storedVehicle.Plate = Convert.ToString(excelObject.Data[i, plateColumn]).Trim();
                                                returnMessage returnMessage = BelteTixMain.rClient.UpdateVehicle(storedVehicle);
                                                // The tour vehicle gets the sheet's code and the
                                                // vehicle's RecId only after the vehicle update
                                                // succeeds. If either save fails, a message with the
                                                // record number is shown and the import goes on with
                                                // the next row.
                                                if (returnMessage.ErrorType == ErrorType.Success)
                                                {
                                                    tourVehicle.State = State.Modified;
                                                    tourVehicle.OperationCode = vehicleCode;
                                                    tourVehicle.VehicleId = new int?(storedVehicle.RecId);
                                                    returnMessage = BelteTixMain.rClient.UpdateTourVehicle(tourVehicle);
                                                    if (returnMessage.ErrorType != ErrorType.Success)
                                                    {
                                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt no :" + tourVehicleId.ToString() + " " + returnMessage.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Bilgi", false), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    }
                                                }
                                                else
                                                {
                                                        
                                                    if (returnMessage.ErrorType != ErrorType.Success)
                                                    {
                                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt no :" + tourVehicleId.ToString() + " " + returnMessage.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Bilgi", false), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    }
                                                   
                                                }

                                            }


                                        }
                                    }
                                }
                                // Every path that does not skip a row early moves on here. That
                                // includes rows whose record number is unknown to the service.
                                i++;
                                hasMore = (excelObject.Count >= i);
                            }
                        }
                        // This message is shown after the last row even when some rows were
                        // skipped or their saves failed.
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç güncellemesi tamamlandı", false), BelteTixMain.kelimeKontrol(this.Name, "Bilgi", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        /// <summary>
        /// Opens the workbook at the given path in an Excel instance and copies the used range's
        /// values, row count and column count into a new ExcelBaseObject.
        /// </summary>
        private ExcelBaseObject GetExcelObject(string path)
        {
            Microsoft.Office.Interop.Excel.Application application = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            application = new Microsoft.Office.Interop.Excel.Application();
            workbook = application.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            ExcelBaseObject result = new ExcelBaseObject();
            // Every worksheet overwrites the same result, so the values that come back are those
            // of the last sheet that was read.
            foreach (Microsoft.Office.Interop.Excel.Worksheet worksheet in application.Worksheets)
            {
                Microsoft.Office.Interop.Excel.Range range = worksheet.UsedRange;
                // A sheet with an empty used range returns at once. The result then holds only
                // values from earlier sheets, or has Data not yet assigned by this method.
                if (range.Count == 0)
                {
                    return result;
                }
                result.Count = range.Rows.Count;
                result.ColumnCount = range.Columns.Count;
                // The default value type returns the cells' values as a 2-D array with 1-based
                // indexes on both axes, which the caller reads as [row, column].
                result.Data = (object[,])range.get_Value(Microsoft.Office.Interop.Excel.XlRangeValueDataType.xlRangeValueDefault);
            }
            // The workbook is closed without saving, so the file on disk is left as it was.
            workbook.Close(false, null, null);
            application.Application.Quit();
            application.Quit();
            // The COM references are released and a collection is forced so the runtime stops
            // holding the Excel objects after Quit.
            if (System.Runtime.InteropServices.Marshal.IsComObject(workbook)) System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
            if (System.Runtime.InteropServices.Marshal.IsComObject(application)) System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return result;
        }
    }
}
