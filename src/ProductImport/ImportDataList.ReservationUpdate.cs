/*
 * Sends imported boards, reservations and flights from lists held on the form to the remote
 * service in BelteTixMain.rClient, and loads reservation and flight lists through cmd for display
 * and export. Each send button clears ReservationErrors, starts a background task that walks a
 * list and steps BelteTixMain.oProgressBar, then shows that bar modally. A continuation on the UI
 * context closes the bar and gathers errors: either the faulted task's base exception or the
 * WebMessage entries recorded for replies with ErrorType 3. Any errors are shown in a ResCalcErros
 * window; otherwise the board or flight handler reloads its cached list. Reservations are rebuilt
 * from flat rows into a Reservation with customers and details before each send.
 */
namespace BelteTix.ProductImport
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using BelteTix.Framework;
    using BelteTix.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class ImportDataList : XtraForm
    {
        /// <summary>
        /// Wraps UpdateBoard in a task started at once on the default scheduler, so the caller gets
        /// a running task and can attach a continuation before opening the modal progress bar.
        /// </summary>
        public Task<NotificationForWeb> UpdateBoardTask()
        {
            Task<NotificationForWeb> task = new Task<NotificationForWeb>(() => this.UpdateBoard());
            task.Start();
            return task;
        }

        /// <summary>
        /// Sends each board in Boards whose Code is not yet in BelteTixMain.BoardList, one service
        /// call per board, and records a WebMessage keyed by the board's RecId for each reply with
        /// ErrorType 3. Known boards are skipped but still step the bar: 5 boards with 2 known make
        /// 3 calls and 5 steps. Other error types are not recorded. With an empty Boards no call is
        /// made and the result has no errors.
        /// </summary>
        public NotificationForWeb UpdateBoard()
        {
            NotificationForWeb result = new NotificationForWeb();
            if (this.Boards.Any())
            {
                int count = this.Boards.Count;
                // Maximum equals the item count and Step is 1, so each PerformStep below moves the
                // bar by one item.
                BelteTixMain.oProgressBar.Maximum = count;
                BelteTixMain.oProgressBar.Step = 1;
                for (int i = 0; i < count; i++)
                {
                    // Boards are matched by Code against the cached list, which
                    // simpleButton7_Click reloads only after a run with no errors.
                    if (!BelteTixMain.BoardList.Any((Board r) => r.Code == this.Boards[i].Code))
                    {
                        returnMessage returnMessage = BelteTixMain.rClient.UpdateBoard(this.Boards[i]);
                        if (returnMessage.ErrorType == 3)
                        {
                            result.Errors.Add(new WebMessage
                            {
                                Id = this.Boards[i].RecId,
                                Description = returnMessage.Message
                            });
                        }
                    }
                    BelteTixMain.oProgressBar.PerformStep();
                }
            }
            return result;
        }

        /// <summary>
        /// Starts the board upload and blocks the user with the progress dialog. The continuation
        /// is attached before ShowDialog and bound to the UI synchronization context captured here,
        /// so it runs inside the dialog's message loop and may close the dialog and open forms.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            // Cleared first so the error window lists only this run's failures.
            this.ReservationErrors.Clear();
            Task<NotificationForWeb> task = this.UpdateBoardTask();
            task.ContinueWith(delegate (Task<NotificationForWeb> x)
            {
                // IsCompleted is also true for a faulted task, whose error is listed in place of
                // its result.
                if (x.IsCompleted)
                {
                    // Closing the dialog lets the ShowDialog call at the end of the handler
                    // return.
                    BelteTixMain.oProgressBar.Close();
                    if (x.IsFaulted)
                    {
                        // A faulted task has no usable Result, so only the innermost exception
                        // message is listed.
                        this.ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = x.Exception.GetBaseException().Message
                        });
                    }
                    else foreach (WebMessage webMessage in x.Result.Errors)
                    {
                        this.ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = webMessage.Description
                        });
                    }
                    if (this.ReservationErrors.Any())
                    {
                        // The error window is owned by this form and receives the whole error list
                        // with a caption.
                        new ResCalcErros
                        {
                            Owner = this
                        }.Show(this.ReservationErrors, "Aktarım Hata ");
                    }
                    else
                    {
                        // Reloading the cache after a clean run makes the boards just sent count
                        // as known on the next run.
                        BelteTixMain.BoardList = BelteTixMain.rClient.GetBoardlist();
                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            BelteTixMain.oProgressBar.ShowDialog();
        }

        /// <summary>
        /// Fills the lookup binding sources from the global hotel, board and operator lists, builds
        /// a reservation query from the filter fields and loads the rows into Reservations, the
        /// list UpdateReservation later sends.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            GetReservationDetailRequest getReservationDetailRequest = new GetReservationDetailRequest();
            FilterDateInfo filterDateInfo = new FilterDateInfo();
            FilterDateInfo filterDateInfo2 = new FilterDateInfo();
            this.bindingSource1.DataSource = BelteTixMain.hotelList;
            this.bindingSource2.DataSource = BelteTixMain.BoardList;
            this.bindingSource3.DataSource = BelteTixMain.operatorList;
            // A null editor value is replaced with a fixed early begin date, and the end lines use
            // a fixed late end date, so the request always carries both bounds for check-in and
            // check-out.
            filterDateInfo.BeginDate = ((this.dtHotelChckinBgn.EditValue == null) ? new DateTime?(new DateTime(2014, 1, 1)) : ((DateTime?)this.dtHotelChckinBgn.EditValue));
            filterDateInfo.EndDate = ((this.dtHotelChckinEnd.EditValue == null) ? new DateTime?(new DateTime(2099, 12, 31)) : ((DateTime?)this.dtHotelChckinEnd.EditValue));
            filterDateInfo2.BeginDate = ((this.dtHotelChckOutBgn.EditValue == null) ? new DateTime?(new DateTime(2014, 1, 1)) : ((DateTime?)this.dtHotelChckOutBgn.EditValue));
            filterDateInfo2.EndDate = ((this.dtHotelChckOutEnd.EditValue == null) ? new DateTime?(new DateTime(2099, 12, 31)) : ((DateTime?)this.dtHotelChckOutEnd.EditValue));
            // Text box contents go into the request as they are, empty strings included; how an
            // empty value filters is up to cmd.GetReservations.
            getReservationDetailRequest.voucherNo = this.txtVoucher.Text;
            getReservationDetailRequest.Group1 = this.txtGrp1.Text;
            getReservationDetailRequest.Group2 = this.txtGrp2.Text;
            getReservationDetailRequest.Group3 = this.txtGrp3.Text;
            getReservationDetailRequest.Group4 = this.txtGrp4.Text;
            getReservationDetailRequest.Group5 = this.txtGrp5.Text;
            getReservationDetailRequest.checkin = filterDateInfo;
            getReservationDetailRequest.checkOut = filterDateInfo2;
            // Reservations is replaced, not merged, so a later send uses only this query's rows.
            this.Reservations = this.cmd.GetReservations(getReservationDetailRequest);
            this.ReserDetailbindingSource.DataSource = this.Reservations;
        }

        /// <summary>
        /// Same flow as the board upload but for reservations; unlike the board and flight handlers
        /// it reloads no cached list after a run without errors.
        /// </summary>
        private void simpleButton9_Click(object sender, EventArgs e)
        {
            this.ReservationErrors.Clear();
            Task<NotificationForWeb> task = this.UpdateReservationTask();
            task.ContinueWith(delegate (Task<NotificationForWeb> x)
            {
                if (x.IsCompleted)
                {
                    BelteTixMain.oProgressBar.Close();
                    if (x.IsFaulted)
                    {
                        this.ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = x.Exception.GetBaseException().Message
                        });
                    }
                    else foreach (WebMessage webMessage in x.Result.Errors)
                    {
                        this.ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = webMessage.Description
                        });
                    }
                    if (this.ReservationErrors.Any())
                    {
                        new ResCalcErros
                        {
                            Owner = this
                        }.Show(this.ReservationErrors, "Aktarım Hata ");
                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            BelteTixMain.oProgressBar.ShowDialog();
        }

        /// <summary>
        /// Starts UpdateReservation on a pool thread and returns the running task for the caller's
        /// continuation.
        /// </summary>
        public Task<NotificationForWeb> UpdateReservationTask()
        {
            Task<NotificationForWeb> task = new Task<NotificationForWeb>(() => this.UpdateReservation());
            task.Start();
            return task;
        }

        /// <summary>
        /// For each loaded row builds a new Reservation in state New with its customers and a
        /// product detail taken from the row, appends details from cmd.GetReservationDetails, and
        /// sends it with rClient.UpdateReservation. Errors are keyed by the row's RecId, and
        /// service errors get the voucher as prefix. An empty Reservations makes no call.
        /// </summary>
        public NotificationForWeb UpdateReservation()
        {
            NotificationForWeb notificationForWeb = new NotificationForWeb();
            if (this.Reservations.Any())
            {
                int i = this.Reservations.Count;
                BelteTixMain.oProgressBar.Maximum = i;
                BelteTixMain.oProgressBar.Step = 1;
                for (int j = 0; j < i; j++)
                {
                    Reservation reservation = new Reservation();
                    reservation.Voucher = this.Reservations[j].Voucher;
                    reservation.OperatorId = this.Reservations[j].OperatorId;
                    reservation.BeginDate = this.Reservations[j].CheckinDate;
                    reservation.EndDate = this.Reservations[j].CheckOutDate;
                    reservation.State = State.New;
                    reservation.GroupCode1 = this.Reservations[j].GroupCode1;
                    reservation.GroupCode2 = this.Reservations[j].GroupCode2;
                    reservation.GroupCode3 = this.Reservations[j].GroupCode3;
                    reservation.GroupCode4 = this.Reservations[j].GroupCode4;
                    reservation.GroupCode5 = this.Reservations[j].GroupCode5;
                    reservation.Authority = this.Reservations[j].Authority;
                    reservation.ReservationCustomers = new List<ReservationCustomer>();
                    reservation.ReservationDetails = new List<ReservationDetail>();
                    // Both lookups use the row's voucher and Code2: customersForProduct gives the
                    // customers to link to the product detail, customers the reservation's own
                    // list.
                    List<ReservationDetailCustomer> customersForProduct = this.cmd.GetCustomersForProduct(reservation.Voucher, this.Reservations[j].Code2);
                    List<ReservationCustomer> customers = this.cmd.GetCustomers(reservation.Voucher, this.Reservations[j].Code2);
                    using (List<ReservationCustomer>.Enumerator enumerator = customers.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ReservationCustomer item = enumerator.Current;
                            // Customers are deduplicated by first name only: names A, B, A give A
                            // and B, and the second A is dropped with its flight ids. The Any
                            // check merely spares the query on the first pass.
                            if (reservation.ReservationCustomers.Any())
                            {
                                ReservationCustomer reservationCustomer = (from r in reservation.ReservationCustomers
                                                                           where r.Customer.FirstName == item.Customer.FirstName
                                                                           select r).FirstOrDefault();
                                if (reservationCustomer != null)
                                {
                                    continue;
                                }
                            }
                            // Copies record id, customer and flight ids into a new entry marked
                            // New.
                            reservation.ReservationCustomers.Add(new ReservationCustomer
                            {
                                RecId = item.RecId,
                                Customer = item.Customer,
                                State = State.New,
                                SrcFlightId = item.SrcFlightId,
                                TrgFlightId = item.TrgFlightId
                            });
                        }
                    }
                    // The product detail uses one date pair, one operator, one hotel and one board
                    // for its plain, buy and sale fields alike, with one room.
                    ReservationDetail reservationDetail = new ReservationDetail();
                    reservationDetail.CheckinDate = reservation.BeginDate;
                    reservationDetail.CheckOutDate = reservation.EndDate;
                    reservationDetail.BuyCheckinDate = reservation.BeginDate;
                    reservationDetail.BuyCheckOutDate = reservation.EndDate;
                    reservationDetail.SaleCheckinDate = reservation.BeginDate;
                    reservationDetail.SaleCheckOutDate = reservation.EndDate;
                    reservationDetail.BuyOperatorId = reservation.OperatorId;
                    reservationDetail.SaleOperatorId = reservation.OperatorId;
                    reservationDetail.BuyInvoice = new byte?(0);
                    reservationDetail.SaleInvoice = new byte?(1);
                    reservationDetail.IsProduct = new bool?(true);
                    reservationDetail.HotelId = this.Reservations[j].HotelId;
                    reservationDetail.BuyHotelId = this.Reservations[j].HotelId;
                    reservationDetail.SaleHotelId = this.Reservations[j].HotelId;
                    reservationDetail.BuyBoardId = this.Reservations[j].BoardId;
                    reservationDetail.SaleBoardId = this.Reservations[j].BoardId;
                    reservationDetail.BoardId = this.Reservations[j].BoardId;
                    reservationDetail.Adult = this.Reservations[j].Adult;
                    reservationDetail.Child = this.Reservations[j].Child;
                    reservationDetail.Baby = this.Reservations[j].Baby;
                    reservationDetail.RoomNumber = new short?(1);
                    // The accommodation type is the adult count narrowed to a byte, so 2 adults
                    // give type 2 for plain, buy and sale. Adult must have a value, otherwise
                    // Value throws InvalidOperationException.
                    reservationDetail.AccommodationType = new byte?((byte)reservationDetail.Adult.Value);
                    reservationDetail.BuyAccommodationType = new byte?((byte)reservationDetail.Adult.Value);
                    reservationDetail.SaleAccommodationType = new byte?((byte)reservationDetail.Adult.Value);
                    reservationDetail.State = State.New;
                    reservationDetail.ReservationSummary = null;
                    reservationDetail.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                    reservationDetail.InvoiceCalcControls = new List<InvoiceCalcControl>();
                    reservationDetail.ResDailyDetails = new List<ResDailyDetail>();
                    reservationDetail.ReservationB2BMarkup = new List<ReservationB2BMarkup>();
                    // ProductId repeats the hotel id of the row.
                    reservationDetail.ProductId = reservationDetail.HotelId;
                    reservationDetail.ReservationType = new byte?(1);
                    // Stamped with the current user's code from BelteTixMain.bizimUser and the
                    // local time.
                    reservationDetail.RecordUser = BelteTixMain.bizimUser.UserCode;
                    reservationDetail.RecordDate = new DateTime?(DateTime.Now);
                    reservationDetail.Authority = reservation.Authority;
                    reservationDetail.RecordSource = new int?(1);
                    reservationDetail.Balloon = new byte?(0);
                    reservationDetail.OrderNumber = new short?(1);
                    using (List<ReservationDetailCustomer>.Enumerator enumerator = customersForProduct.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ReservationDetailCustomer it = enumerator.Current;
                            // Each product customer is matched by first name against the full
                            // customers list, not the deduplicated one, taking the first match; a
                            // product customer with no match is left out.
                            ReservationCustomer reservationCustomer = (from r in customers
                                                                       where r.Customer.FirstName == it.Customer.FirstName
                                                                       select r).FirstOrDefault();
                            if (reservationCustomer != null)
                            {
                                // The link copies the matched customer's id, flight, hotel, region
                                // and transfer date and type, sets both transfer flags to 0 and
                                // leaves Customer null, so it refers to the customer by
                                // CustomerId.
                                ReservationDetailCustomer reservationDetailCustomer = new ReservationDetailCustomer();
                                reservationDetailCustomer.ReservationDetailId = new int?(reservation.RecId);
                                reservationDetailCustomer.State = State.New;
                                reservationDetailCustomer.RecId = 0;
                                reservationDetailCustomer.CustomerId = reservationCustomer.CustomerId;
                                reservationDetailCustomer.Customer = null;
                                reservationDetailCustomer.SrcFlightId = reservationCustomer.SrcFlightId;
                                reservationDetailCustomer.SrcHotelId = reservationCustomer.SrcHotelId;
                                reservationDetailCustomer.SrcRegionId = reservationCustomer.SrcRegionId;
                                reservationDetailCustomer.SrcTransfer = new byte?(0);
                                reservationDetailCustomer.TrgFlightId = reservationCustomer.TrgFlightId;
                                reservationDetailCustomer.TrgHotelId = reservationCustomer.TrgHotelId;
                                reservationDetailCustomer.TrgRegionId = reservationCustomer.TrgRegionId;
                                reservationDetailCustomer.TrgTransfer = new byte?(0);
                                reservationDetailCustomer.TrgTransferDate = reservationCustomer.TrgTransferDate;
                                reservationDetailCustomer.SrcTransferDate = reservationCustomer.SrcTransferDate;
                                reservationDetailCustomer.SrcTransferType = reservationCustomer.SrcTransferType;
                                reservationDetailCustomer.TrgTransferType = reservationCustomer.TrgTransferType;
                                reservationDetail.ReservationDetailCustomers.Add(reservationDetailCustomer);
                            }
                        }
                    }
                    // The product detail is always first in ReservationDetails, ahead of any
                    // looked-up details.
                    reservation.ReservationDetails.Add(reservationDetail);
                    // The lookup passes voucher, GroupCode1, Code2, the hotel id or 0 when it has
                    // none, and the full customer list.
                    List<ReservationDetail> reservationDetails = this.cmd.GetReservationDetails(reservation.Voucher, reservation.GroupCode1, this.Reservations[j].Code2, this.Reservations[j].HotelId.GetValueOrDefault(), customers);
                    if (reservationDetails.Any())
                    {
                        reservation.ReservationDetails.AddRange(reservationDetails);
                        // One looked-up detail without HotelId rejects the whole row: an error
                        // naming the voucher and Code3 is recorded and continue skips the send.
                        if (reservationDetails.Any((ReservationDetail r) => !r.HotelId.HasValue))
                        {
                            notificationForWeb.Errors.Add(new WebMessage
                            {
                                Id = this.Reservations[j].RecId,
                                Description = this.Reservations[j].Voucher + " Otel tanımlaması bulunamadı :" + this.Reservations[j].Code3
                            });
                            continue;
                        }
                    }
                    // Only ErrorType 3 replies are recorded; any other reply counts as success
                    // here.
                    returnMessage returnMessage = BelteTixMain.rClient.UpdateReservation(reservation);
                    if (returnMessage.ErrorType == 3)
                    {
                        notificationForWeb.Errors.Add(new WebMessage
                        {
                            Id = this.Reservations[j].RecId,
                            Description = this.Reservations[j].Voucher + " " + returnMessage.Message
                        });
                    }
                    // Steps the bar once for each row that reaches the send.
                    BelteTixMain.oProgressBar.PerformStep();
                }
            }
            return notificationForWeb;
        }

        /// <summary>
        /// Binds the region lookup and loads flights through cmd into Flights, the list
        /// UpdateFlight sends.
        /// </summary>
        private void simpleButton12_Click(object sender, EventArgs e)
        {
            this.bindingSource4.DataSource = BelteTixMain.regionList;
            this.Flights = this.cmd.GetFlights();
            this.FlightSource.DataSource = this.Flights;
        }

        /// <summary>
        /// Works like UpdateBoard, but a flight counts as known when its FlightCode is already in
        /// BelteTixMain.FlightList; each unknown flight is sent once and ErrorType 3 replies are
        /// keyed by the flight's RecId.
        /// </summary>
        public NotificationForWeb UpdateFlight()
        {
            NotificationForWeb result = new NotificationForWeb();
            if (this.Flights.Any())
            {
                int count = this.Flights.Count;
                BelteTixMain.oProgressBar.Maximum = count;
                BelteTixMain.oProgressBar.Step = 1;
                for (int i = 0; i < count; i++)
                {
                    if (!BelteTixMain.FlightList.Any((Flight r) => r.FlightCode == this.Flights[i].FlightCode))
                    {
                        returnMessage returnMessage = BelteTixMain.rClient.UpdateFlight(this.Flights[i]);
                        if (returnMessage.ErrorType == 3)
                        {
                            result.Errors.Add(new WebMessage
                            {
                                Id = this.Flights[i].RecId,
                                Description = returnMessage.Message
                            });
                        }
                    }
                    BelteTixMain.oProgressBar.PerformStep();
                }
            }
            return result;
        }

        /// <summary>
        /// Starts UpdateFlight on a pool thread and returns the running task.
        /// </summary>
        public Task<NotificationForWeb> UpdateFlightTask()
        {
            Task<NotificationForWeb> task = new Task<NotificationForWeb>(() => this.UpdateFlight());
            task.Start();
            return task;
        }

        /// <summary>
        /// Same flow as the board upload, using the flight task.
        /// </summary>
        private void simpleButton11_Click(object sender, EventArgs e)
        {
            this.ReservationErrors.Clear();
            Task<NotificationForWeb> task = this.UpdateFlightTask();
            task.ContinueWith(delegate (Task<NotificationForWeb> x)
            {
                if (x.IsCompleted)
                {
                    BelteTixMain.oProgressBar.Close();
                    if (x.IsFaulted)
                    {
                        this.ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = x.Exception.GetBaseException().Message
                        });
                    }
                    else foreach (WebMessage webMessage in x.Result.Errors)
                    {
                        this.ReservationErrors.Add(new ReservationPriceCalcError
                        {
                            Description = webMessage.Description
                        });
                    }
                    if (this.ReservationErrors.Any())
                    {
                        new ResCalcErros
                        {
                            Owner = this
                        }.Show(this.ReservationErrors, "Aktarım Hata ");
                    }
                    else
                    {
                        // After a clean run the flight cache is reloaded from the service so new
                        // codes count as known next time.
                        BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0);
                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            BelteTixMain.oProgressBar.ShowDialog();
        }

        /// <summary>
        /// Exports the reservation detail grid through Export2AnyDocument with the "xls" format
        /// key.
        /// </summary>
        private void simpleButton13_Click(object sender, EventArgs e)
        {
            this.Export2AnyDocument("xls", this.gridControlReservationDetail);
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
