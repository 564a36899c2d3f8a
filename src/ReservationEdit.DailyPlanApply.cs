/*
 * Builds tour tickets from a product's daily plan and opens the reservation detail editor for a
 * new or an existing detail. ApplyDailyPlanForTour takes the first reservation detail that has a
 * product and walks that product's daily plan entries of operation type 2. For each entry and each
 * reservation customer it builds a one-adult ticket with its required charges, prices it and saves
 * it through rClient. It stops at the first zero price or save error. The two event handlers check
 * the form's state, then open ReservationDetailEdit with the non-deleted customers; the edit path
 * first updates the shared PasiveCustomers list and the TransferBuyLock and TransferSaleLock
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Sedna.Library;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Layout;

namespace BelteTix
{
    public partial class ReservationEdit : XtraForm
    {
        /// <summary>
        /// Saves one ticket per customer for each tour day in the product's daily plan. Tickets
        /// saved before an early return stay saved, because each ticket goes to the server on its
        /// own.
        /// </summary>
        public void ApplyDailyPlanForTour()
        {
            // Only the first detail with ProductId above zero drives the plan; when there is none,
            // nothing happens.
            var source = oReservation.ReservationDetails.FirstOrDefault(r => r.ProductId > 0);
            if (source != null)
            {
                var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == (int)source.ProductId);
                // Entries of operation type 2 each produce tickets. Entries of type 1 are read
                // only to find where the guest stays on the same StayDay.
                var productDailyPlans = hotel.ProductDailyPlans.Where(r => r.OperationType == 2).ToList();
                // Today's clock time on a 1900-01-01 date, e.g. 14:05:30 becomes 1900-01-01
                // 14:05:30. It is used as the pickup, transfer and supplier time.
                var toTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                DateTime pickUpTime = toTime;
                // One day before check-in, so StayDay counts from 1: StayDay 1 is the check-in
                // date and StayDay 3 is check-in plus two days.
                var beginDate = ((DateTime)source.CheckinDate).AddDays(-1);

                foreach (var it in productDailyPlans)
                {
                    // The type 1 entry for the same day names the hotel of that night. That
                    // hotel's SubRegionId chooses the tour date and the ticket's transfer region.
                    var sHotel = hotel.ProductDailyPlans.FirstOrDefault(r => r.StayDay == it.StayDay && r.OperationType == 1);
                    var unitaryHotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == sHotel.HotelId);
                    var serviceDate = beginDate.AddDays((int)it.StayDay);
                    // Resolves the tour date record for this tour, sub-region and service date.
                    // Its RecId and the record itself both go onto each ticket.
                    var TourDate = BelteTixMain.rClient.GetTourDateQuick(it.TourId.GetValueOrDefault(), unitaryHotel.Region1.SubRegionId, serviceDate);

                    // Each customer gets a separate ticket with Adult = 1 and only that customer's
                    // name.
                    foreach (ReservationCustomer reservationCustomer in oReservation.ReservationCustomers)
                    {
                        int guideId = 0;
                        // The first guide in guideList becomes both the chief guide and the guide;
                        // with an empty list both are 0.
                        var guide = BelteTixMain.guideList.FirstOrDefault();
                        if (guide != null)
                            guideId = guide.RecId;

                        Ticket ticket = new Ticket();
                        ticket.State = State.New;
                        ticket.RecId = 0;
                        ticket.Adult = 1;
                        ticket.Child = 0;
                        ticket.Baby = 0;
                        ticket.CancelAdult = 0;
                        ticket.CancelBaby = 0;
                        ticket.CancelChild = 0;
                        ticket.ChiefGuide = guideId;
                        ticket.Code1 = "";
                        ticket.Code2 = "";
                        ticket.Code3 = "";
                        ticket.CollectAmount = 0;
                        ticket.CollectControl = false;
                        ticket.Collects = null;
                        ticket.Voucher = oReservation.Voucher;
                        ticket.Currency1 = null;
                        // Currency is the RecId of the first currency whose code is EUR.
                        ticket.Currency = BelteTixMain.currencyList.FirstOrDefault(c => c.CurencyCode == "EUR").RecId;
                        ticket.Customers = reservationCustomer.Customer.FirstName + " " + reservationCustomer.Customer.LastName;
                        ticket.Deleted = 0;
                        ticket.Discount = 0;
                        ticket.DiscountPlus = 0;
                        ticket.Free = 0;
                        ticket.Guide = guideId;
                        ticket.Guide1 = null;
                        ticket.Guide2 = null;
                        ticket.Hotel = unitaryHotel.RecId;
                        ticket.Hotel1 = null;
                        ticket.isOffline = 0;
                        ticket.isPos = 0;
                        ticket.Lock = 0;
                        ticket.ManuealTicket = 1;
                        ticket.ManuelPrice = 0;
                        ticket.MeetingPlaceId = null;
                        ticket.NetPrice = 0;
                        ticket.Operator = oReservation.OperatorId.GetValueOrDefault();
                        ticket.Operator1 = null;
                        ticket.OwnerId = null;
                        ticket.Packets = "";
                        ticket.PickUpTime = pickUpTime;
                        ticket.PrintNo = 0;
                        ticket.RecordDate = DateTime.Now;
                        ticket.RecordUser = BelteTixMain.bizimUser.UserCode;
                        ticket.Remark = source.TransferRemark;
                        ticket.Remark2 = "";
                        ticket.Room = "";
                        ticket.SalesDate = DateTime.Today;
                        ticket.Serial = "";
                        ticket.ShopControl = 0;
                        ticket.Shops = "";
                        ticket.SubRegion = null;
                        ticket.Suppliers = "";
                        ticket.TempPosRec = 0;
                        ticket.TicketCommissions = null;
                        ticket.TicketCustomers = new List<TicketCustomer>();
                        ticket.TicketNo = 0;
                        ticket.TicketOwner = null;
                        ticket.TicketShops = null;
                        ticket.TourDate = TourDate.RecId;
                        ticket.TourDate1 = TourDate;
                        ticket.TourPacket = null;
                        ticket.TourPacketId = null;
                        ticket.TourPrice = 0;
                        ticket.TourVehicleTickets = null;
                        ticket.TransferRegionId = unitaryHotel.Region1.SubRegionId;
                        ticket.TransferTime = toTime;
                        ticket.UpdateDate = null;
                        ticket.TicketCharges = new List<TicketCharge>();
                        ticket.UpdateUser = "";
                        ticket.ProductId = (int)source.ProductId;
                        // The new customer and its ticket customer both get the placeholder id
                        // int.MinValue. TicketCustomer.Customer is copied from it, so the two stay
                        // linked by that value.
                        int tmpTicketCustomerId = int.MinValue;
                        TicketCustomer ticketCustomer = new TicketCustomer();
                        ticketCustomer.RecId = tmpTicketCustomerId;
                        ticketCustomer.State = State.New;
                        ticketCustomer.Customer1 = new Customer();
                        ticketCustomer.Customer1.State = State.New;
                        ticketCustomer.Customer1.RecId = tmpTicketCustomerId;

                        tmpTicketCustomerId++;
                        ticketCustomer.Customer1.Titler = reservationCustomer.Customer.Titler;
                        ticketCustomer.Customer1.FirstName = reservationCustomer.Customer.FirstName;
                        ticketCustomer.Customer1.LastName = reservationCustomer.Customer.LastName;
                        ticketCustomer.Customer = ticketCustomer.Customer1.RecId;
                        // The ticket's RecId is still 0 here, so the link to the ticket is 0 as
                        // well.
                        ticketCustomer.Ticket = ticket.RecId;
                        ticketCustomer.Deleted = 0;
                        ticketCustomer.Cancel = 0;
                        ticket.TicketCustomers.Add(ticketCustomer);

                        List<BelteTix.Data.TourCharge> TourCharges = new List<BelteTix.Data.TourCharge>();
                        // Charges are looked up by the tour, sub-region and date of the resolved
                        // tour date, not by the ticket.
                        TourCharges = BelteTixMain.rClient.GetChargeForTicket((int)TourDate.TourId, (int)TourDate.SubRegionId, (DateTime)TourDate.TourDate1);
                        foreach (BelteTix.Data.TourCharge item in TourCharges)
                        {
                            // Keeps every type 1 charge and only those type 2 charges with
                            // Necessary 1. For example, a type 2 charge with Necessary 0 is
                            // skipped, and so is any other charge type.
                            if (item.ChargeType == (Int16)1 || (item.ChargeType == (Int16)2 && item.Necessary == (Int16)1))
                            {

                                var itemx = new TicketCharge();
                                itemx.Deleted = 0;
                                itemx.State = State.Modified;

                                itemx.ServisId = item.ServisId;
                                itemx.TicketId = ticket.RecId;
                                itemx.LocalInvoiceAmount = 0;
                                itemx.InvoiceAmount = 0;
                                itemx.SupplierId = item.SupplierId;
                                itemx.TourChargeId = item.RecId;
                                itemx.SaveType = 0;
                                itemx.SupplierTime = toTime;

                                // Approval follows Necessary, so a type 1 charge that is not
                                // necessary is added with Approval 0.
                                if (item.Necessary == (Int16)1)
                                {
                                    itemx.Approval = 1;
                                }
                                else
                                {
                                    itemx.Approval = 0;
                                }
                                itemx.Amount = 0;
                                itemx.Necessary = item.Necessary;
                                itemx.ChargeType = item.ChargeType;
                                itemx.Lock = 0;

                                ticket.TicketCharges.Add(itemx);
                            }
                        }
                        // The price is computed by the server from the ticket, so the charges must
                        // be attached first. A zero price shows a message and ends the whole
                        // method, skipping the remaining customers and plan days.
                        var ticketPrice = BelteTixMain.rClient.getTicketPrice(ticket);
                        if (ticketPrice == decimal.Zero)
                        {
                            XtraMessageBox.Show("RecId:" + ticket.RecId + "/Bilet tutarı 0", BelteTixMain.kelimeKontrol(Name, "Dikkat!", false));
                            return;
                        }
                        // TourPrice and NetPrice both receive the same server price.
                        ticket.TourPrice = Convert.ToDouble(ticketPrice);
                        ticket.NetPrice = Convert.ToDouble(ticketPrice);
                        // On any error type other than NoError, the server's message is shown and
                        // processing stops for all remaining customers and days.
                        var rMes = BelteTixMain.rClient.UpdateTicket(ticket, false, false, true, false, false, 0, false, false, "Web", false, false, 0);
                        if (rMes.ErrorType != ErrorTypes.NoError)
                        {
                            XtraMessageBox.Show(@"RecId:" + ticket.Code1 + @"/" + rMes.Message, BelteTixMain.kelimeKontrol(Name, "Dikkat!", false));
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the detail editor with a new, empty detail once the reservation passes the checks
        /// below.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pending grid and binding-source edits are committed first, so the checks below see
            // the current values of oReservation.
            gridView4.CloseEditForm();
            gridView4.ValidateEditor();
            ReservationBindingSource.EndEdit();

            txtVoucherNot.Focus();
            // Column errors abort without a message, since the grid already marks them.
            if (gridView4.HasColumnErrors)
            {
                return;
            }
            // Each check shows a message and returns before the editor is created, so the editor
            // opens only with an operator and both stay dates set.
            if (!oReservation.OperatorId.HasValue)
            {
                var dialogresult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operatör Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!oReservation.BeginDate.HasValue || !oReservation.EndDate.HasValue)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Konaklama Tarihlerini Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Every customer needs a source (a flight or hotel id other than 0), a target (a
            // flight or hotel id other than 0) and both transfer dates. A single incomplete
            // customer blocks the whole action.
            if (oReservation.ReservationCustomers.Any(r => (r.SrcFlightId.GetValueOrDefault() == 0 && r.SrcHotelId.GetValueOrDefault() == 0) || (r.TrgFlightId.GetValueOrDefault() == 0 && r.TrgHotelId.GetValueOrDefault() == 0) || r.SrcTransferDate == null || r.TrgTransferDate == null))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçilen müşterilerin transfer bilgileri eksik girilmiş", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The editor gets a new ReservationDetail and only the customers not marked Deleted.
            // It is disposed after Show returns, and then the grid is refreshed.
            using (ReservationDetailEdit frm = new ReservationDetailEdit())
            {
                frm.oInfo = oInfo;
                frm.oService = oService;
                frm.AcanForm = this;
                frm.IsProductCard = chProductCard.Checked;
                frm.Show(islemTipi.Yeni, new ReservationDetail(), oReservation.ReservationCustomers.Where(r => r.State != State.Deleted).ToList(), this.oReservation);
            }
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Opens the focused detail of gridView6 for editing, first working out which customers to
        /// hide and which transfer locks apply.
        /// </summary>
        private void layoutView1_DoubleClick(object sender, EventArgs e)
        {
            ReservationDetail oDetail = (ReservationDetail)gridView6.GetFocusedRow();
            if (oDetail != null)
            {

                using (ReservationDetailEdit frm = new ReservationDetailEdit())
                {
                    // Collects transfer operation ids whose types decide the transfer buy and sale
                    // locks.
                    List<int> vehicleIds = new List<int>();
                    // With no reservation customers, this whole block is skipped, and
                    // TransferBuyLock and TransferSaleLock keep whatever values they already had.
                    if (oReservation.ReservationCustomers.Any())
                    {
                        // Both loops match only the focused detail's RecId. If that detail is type
                        // 4, its customers are added to PasiveCustomers; otherwise its customers
                        // are removed from it. PasiveCustomers is a form field that is not cleared
                        // here, so ids can carry over from earlier double-clicks.
                        foreach (ReservationDetail reservationDetail in oReservation.ReservationDetails.Where(r => r.ReservationType == 4 && r.RecId == oDetail.RecId).ToList())
                        {

                            var custemersx = reservationDetail.ReservationDetailCustomers.Select(r => r.CustomerId).ToList();
                            PasiveCustomers.AddRange(custemersx);
                        }
                        foreach (ReservationDetail reservationDetail in oReservation.ReservationDetails.Where(r => r.ReservationType != 4 && r.RecId == oDetail.RecId).ToList())
                        {
                            var notPasive = reservationDetail.ReservationDetailCustomers.Select(r => r.CustomerId).ToList();
                            PasiveCustomers.RemoveAll(r => notPasive.Contains(r));
                        }


                        // When the vehicle lock parameter is on, the arrival and departure
                        // transfer ids of the focused detail's customers are gathered for detail
                        // types below 3. Missing ids become 0.
                        if (BelteTixMain.RenlatorParamater.ReservationLockForVehicle == true)
                        {
                            foreach (ReservationDetail reservationDetail in oReservation.ReservationDetails.Where(r => r.ReservationType < 3 && r.RecId == oDetail.RecId).ToList())
                            {
                                var coll = reservationDetail.ReservationDetailCustomers.Select(r => r.TransferArrId.GetValueOrDefault()).ToList();
                                var coll2 = reservationDetail.ReservationDetailCustomers.Select(r => r.TransferDepId.GetValueOrDefault()).ToList();
                                vehicleIds.AddRange(coll);
                                vehicleIds.AddRange(coll2);
                            }
                        }
                        if (PasiveCustomers.Any())
                        {
                            // This removes passive customers from the reservation's own customer
                            // list, not just from the list passed to the editor.
                            oReservation.ReservationCustomers.RemoveAll(r => PasiveCustomers.Contains(r.CustomerId));
                        }

                        // Both flags are reset before checking the operations. Any operation of
                        // transfer type 1 sets the buy lock and any of type 2 sets the sale lock.
                        TransferBuyLock = false;
                        TransferSaleLock = false;
                        if (vehicleIds.Any())
                        {
                            var reservations = BelteTixMain.rClient.GetTransferOperationById(vehicleIds);
                            foreach (TransferOperation transferOperation in reservations)
                            {
                                if (transferOperation.TransferType.GetValueOrDefault() == 1)
                                {
                                    TransferBuyLock = true;
                                }
                                if (transferOperation.TransferType.GetValueOrDefault() == 2)
                                {
                                    TransferSaleLock = true;
                                }


                            }
                        }
                    }




                    frm.oInfo = oInfo;
                    frm.oService = oService;
                    frm.AcanForm = this;
                    if (oDetail.ProductId > 0 && oDetail.IsProduct.GetValueOrDefault())
                    {
                        frm.IsProductCard = true;
                    }

                    // Locks are passed only when the detail has invoice calculation controls;
                    // otherwise the editor keeps its own defaults. Locked service type 1 controls
                    // set BuyLock when BuySale is 0 and SaleLock when BuySale is 1.
                    if (oDetail.InvoiceCalcControls != null && oDetail.InvoiceCalcControls.Any())
                    {
                        frm.BuyLock = oDetail.InvoiceCalcControls.Any(r => r.ServiceType == 1 && r.BuySale == 0 && r.Lock == true);
                        frm.SaleLock = oDetail.InvoiceCalcControls.Any(r => r.ServiceType == 1 && r.BuySale == 1 && r.Lock == true);
                        frm.TransferBuyLock = TransferBuyLock;
                        frm.TransferSaleLock = TransferSaleLock;
                    }

                    frm.Show(islemTipi.Duzeltme, oDetail, oReservation.ReservationCustomers.Where(r => r.State != State.Deleted).ToList(), this.oReservation);
                    // After editing, a detail that has no saved id (RecId of zero or less) is set
                    // back to New, whatever state the editor left it in.
                    if (oDetail.RecId <= 0)
                    {
                        oDetail.State = State.New;
                    }
                }
            }
        }
    }
}
