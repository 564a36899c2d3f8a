/*
 * Handles saving the reservation being edited on this form, creating tour tickets from a product's
 * daily plan, and opening the service editor. On close, FormClosing commits pending edits, checks
 * for unsaved changes and runs ReservationSave, which can cancel the close. ReservationSave asks
 * for confirmation, validates operator, voucher, stay dates, authority and detail dates, then
 * sends the reservation through the web API client and closes the form. The clickSave flag and the
 * reservation's State are set before that Close so the closing handler does not save a second
 * time. ServiceAdd runs similar operator and date checks plus customer transfer checks before
 * opening ReservationOperatorServiceEdit for a new detail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using BelteTix.WebApiClient;
using Newtonsoft.Json;
using BelteTix.Integrations;
using DevExpress.XtraBars;

namespace BelteTix
{
    public partial class ReservationOperatorEdit : DevExpress.XtraEditors.XtraForm
    {
        private void ReservationEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pushes pending bound-control values into oReservation so its State reflects the
            // latest edits before the checks below.
            ReservationBindingSource.EndEdit();

            changed = false;

            if (oReservation.ReservationDetails.Any() && !clickSave)
            {
                // A detail counts as unsaved if it has never been stored (RecId 0) or its State is
                // not Nochange. This scan is skipped once clickSave is true.
                changed = oReservation.ReservationDetails.Any(r => r.RecId == 0 || r.State != State.Nochange);
            }


            // The outer test also passes when only clickSave is false, but the inner test still
            // requires a real change. An unchanged reservation therefore closes without a prompt.
            // ReservationLock skips saving entirely.
            if ((oReservation.State != State.Nochange || changed || !clickSave) && !ReservationLock)
            {
                if (oReservation.State != State.Nochange || changed)
                {

                    // A false result, such as from a failed validation or a server error type 3,
                    // keeps the form open.
                    if (!ReservationSave())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Removing a handler that ReservationSave has already removed does nothing, so this
            // line is harmless after a save.
            oReservation.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(oReservation_PropertyChanged);

            // Both grids are saved under the form's Name on every close that is not cancelled.
            BelteTixMain.saveGrid(this.Name, gridControl2);
            BelteTixMain.saveGrid(this.Name, gridControl1);
        }
        private void ReservationEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Close raises FormClosing, so pressing Escape can still lead to the save prompt.
                Close();
            }
            if (e.KeyCode == Keys.F8)
            {
                // F8 clicks simpleButton1 in every mode except Duzeltme.
                if (islem != islemTipi.Duzeltme)
                {
                    simpleButton1.PerformClick();
                }
            }
        }
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The result is ignored here. On success, ReservationSave closes the form itself.
            ReservationSave();
        }
        /// <summary>
        /// Rezervasyon Kaydetme
        /// </summary>
        public bool ReservationSave()
        {
            bool isSave = false;
            ReservationBindingSource.EndEdit();
            txtVoucherNot.Focus();
            gridView4.CloseEditForm();
            // Column errors in gridView4 abort before the confirmation prompt. The false result
            // also cancels a pending close.
            if (gridView4.HasColumnErrors) return false;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yapılan değişiklikler kaydedilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                // ControlLastvocher can veto the save. Returning false leaves the form open.
                if (!ControlLastvocher()) return false;

                if (!oReservation.OperatorId.HasValue)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operatör Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (string.IsNullOrEmpty(txtVoucher.Text))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Voucher Yazınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }


                if (!oReservation.BeginDate.HasValue || !oReservation.EndDate.HasValue)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama Tarihlerini Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // Compares the date editors rather than oReservation's dates. Equal dates are
                // allowed, and only an end before the begin date is rejected.
                if (dtStyEnd.DateTime < dtStyBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama bitiş tarihi başlangıç tarihinden büyük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (!oReservation.Authority.HasValue)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yetki kodunu Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                //kontroller
                if (oReservation.ReservationDetails.Any() && oReservation.ReservationDetails.Any(r => r.State != State.Deleted && r.ReservationType != 3 && !(oReservation.BeginDate <= r.CheckinDate && oReservation.EndDate >= r.CheckOutDate)))
                {
                    // Reached when a non-deleted detail whose ReservationType is not 3 falls
                    // outside the stay. For example, with a stay from the 1st to the 10th, a
                    // detail from the 9th to the 11th fails. A detail with a null check-in or
                    // check-out also fails, because the lifted comparison yields false.
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama tarihleri rezervasyon tarihleri arasında olmalı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    isSave = false;
                    return false;
                }
                // Detached before State and the details are changed below, so those changes do not
                // raise oReservation_PropertyChanged.
                oReservation.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(oReservation_PropertyChanged);

                if (islem == islemTipi.Yeni)
                {
                    // In Yeni mode the reservation is always sent as New, whatever its current
                    // State is.
                    oReservation.State = State.New;
                }

                // Set before the server call, so the Close at the end does not repeat the change
                // detection. If the server rejects the save, clickSave stays true.
                clickSave = true;

                // Clears the HotelRoomType and detail-customer Customer object references before
                // sending. The id fields are left unchanged.
                oReservation.ReservationDetails.ForEach(r => { r.HotelRoomType = null; r.ReservationDetailCustomers.ForEach(d => d.Customer = null); });

                if (oReservation.ReservationCustomers.Any(r => r.State == State.Modified))
                {
                    // If customer 5 was edited, every unchanged detail that lists customer 5 is
                    // marked Modified, so the update includes it.
                    List<int?> customers = oReservation.ReservationCustomers.Where(r => r.State == State.Modified).Select(r => r.CustomerId).ToList();
                    foreach (var item in oReservation.ReservationDetails)
                    {
                        if (item.State == State.Nochange)
                            if (item.ReservationDetailCustomers.Any(r => customers.Contains(r.CustomerId)))
                            { item.State = State.Modified; }
                    }
                }
                var kaydet = BelteTixMain.rClient.UpdateReservation(oReservation);
                // ErrorType 3 aborts with isSave false. ErrorType 4 only shows the message, and
                // the code continues as a successful save.
                if (kaydet.ErrorType == 3)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, kaydet.Message));
                    isSave = false;
                    return isSave;
                }
                else if (kaydet.ErrorType == 4)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, kaydet.Message));
                }
                // Takes the id returned by the server, so a new reservation receives its RecId
                // here.
                oReservation.RecId = kaydet.RecId;
                isSave = true;
                // Only the existence of a detail with a product matters here.
                // ApplyTourPlanForReservation receives the whole reservation.
                var product = oReservation.ReservationDetails.FirstOrDefault(r => r.ProductId > 0);
                if (product != null)
                {
                    returnMessage r = BelteTixMain.rClient.ApplyTourPlanForReservation(oReservation);

                    // A tour plan error is only shown, and the reservation save still counts as
                    // successful.
                    if (r.ErrorType == 3)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, r.Message));
                    }
                }
                // Exact type match, so only a ReservationList opener is refreshed.
                if (acanForm.GetType() == typeof(ReservationList))
                {
                    ((ReservationList)acanForm).RefreshList(oReservation);
                }

                // Resetting State together with clickSave makes FormClosing, raised by Close, pass
                // without a second save.
                oReservation.State = State.Nochange;
                Close();
            }
            else
            {

                // Answering No returns true without saving, so FormClosing lets the form close and
                // the edits are discarded.
                clickSave = true;
                isSave = true;
            }
            return isSave;
        }
        public void ApplyDailyPlanForTour()
        {
            // Uses only the first detail with a ProductId, looked up in hotelList.
            var detail = oReservation.ReservationDetails.FirstOrDefault(r => r.ProductId > 0);
            if (detail != null)
            {
                //TAKİP EDİLECEK OTEL
                var sTakipEdilecekOtel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == detail.ProductId);
                //TAKİP EDİLECEK OTEL TURA PAKETİNİ BUL
                List<ProductDailyPlan> sHotelTourList = sTakipEdilecekOtel.ProductDailyPlans.Where(r => r.OperationType == 2).ToList();

                // The date part is fixed at 1 January 1900 and the time part is the current time.
                // The value is used for pickup, transfer and supplier times.
                DateTime sMinTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                // Starts one day before check-in, so StayDay 1 falls on the check-in date. For
                // example, check-in on the 10th with StayDay 3 gives the 12th.
                var sStartDate = detail.CheckinDate.Value.AddDays(-1);

                foreach (var it in sHotelTourList)
                {
                    // For each tour entry (OperationType 2), the hotel entry (OperationType 1)
                    // with the same StayDay supplies the hotel and sub-region for the tour date
                    // lookup.
                    ProductDailyPlan sHotel = sTakipEdilecekOtel.ProductDailyPlans.FirstOrDefault(r => r.StayDay == it.StayDay && r.OperationType == 1);
                    Hotel sHt = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == sHotel.HotelId);
                    var vDate = sStartDate.AddDays(it.StayDay.Value);

                    TourDate vtd = BelteTixMain.rClient.GetTourDateQuick(it.TourId.GetValueOrDefault(), sHt.Region1.SubRegionId, vDate);

                    // Creates one single-adult ticket per reservation customer for each tour day.
                    foreach (var item in oReservation.ReservationCustomers)
                    {
                        int iGuideid = 0;
                        // The first guide in guideList becomes both ChiefGuide and Guide, or 0
                        // when the list is empty.
                        var vGuide = BelteTixMain.guideList.FirstOrDefault();
                        if (vGuide != null)
                            iGuideid = vGuide.RecId;

                        Ticket flt = new Ticket { State = State.New };
                        flt.RecId = 0;
                        flt.Adult = 1;
                        flt.Child = 0;
                        flt.Baby = 0;
                        flt.CancelAdult = 0;
                        flt.CancelBaby = 0;
                        flt.CancelChild = 0;
                        flt.ChiefGuide = iGuideid;
                        flt.Code1 = "";
                        flt.Code2 = "";
                        flt.Code3 = "";
                        flt.CollectAmount = 0;
                        flt.CollectControl = false;
                        flt.Collects = null;
                        flt.Voucher = oReservation.Voucher;
                        flt.Currency1 = null;
                        // The currency is always the EUR entry from currencyList.
                        flt.Currency = BelteTixMain.currencyList.FirstOrDefault(c => c.CurencyCode == "EUR").RecId;
                        // The ticket's customer text is the first and last name joined by a space.
                        flt.Customers = item.Customer.FirstName + ' ' + item.Customer.LastName;
                        flt.Deleted = 0;
                        flt.Discount = 0;
                        flt.DiscountPlus = 0;
                        flt.Free = 0;
                        flt.Guide = iGuideid;
                        flt.Guide1 = null;
                        flt.Guide2 = null;
                        flt.Hotel = sHt.RecId;
                        flt.Hotel1 = null;
                        flt.isOffline = 0;
                        flt.isPos = 0;
                        flt.Lock = 0;
                        flt.ManuealTicket = 1;
                        flt.ManuelPrice = 0;
                        flt.MeetingPlaceId = null;
                        flt.NetPrice = 0;
                        flt.Operator = oReservation.OperatorId.GetValueOrDefault();
                        flt.Operator1 = null;
                        flt.OwnerId = null;
                        flt.Packets = "";
                        flt.PickUpTime = sMinTime;
                        flt.PrintNo = 0;
                        flt.RecordDate = DateTime.Now;
                        flt.RecordUser = BelteTixMain.bizimUser.UserCode;
                        flt.Remark = detail.TransferRemark;
                        flt.Remark2 = "";
                        flt.Room = "";
                        flt.SalesDate = DateTime.Today;
                        flt.Serial = "";
                        flt.ShopControl = 0;
                        flt.Shops = "";
                        flt.SubRegion = null;
                        flt.Suppliers = "";
                        flt.TempPosRec = 0;
                        flt.TicketCommissions = null;
                        flt.TicketCustomers = new List<TicketCustomer>();
                        flt.TicketNo = 0;
                        flt.TicketOwner = null;
                        flt.TicketShops = null;
                        flt.TourDate = vtd.RecId;
                        flt.TourDate1 = vtd;
                        flt.TourPacket = null;
                        flt.TourPacketId = null;
                        flt.TourPrice = 0;
                        flt.TourVehicleTickets = null;
                        flt.TransferRegionId = sHt.Region1.SubRegionId;
                        flt.TransferTime = sMinTime;
                        flt.UpdateDate = null;
                        flt.TicketCharges = new List<TicketCharge>();
                        flt.UpdateUser = "";
                        flt.ProductId = detail.ProductId;


                        // The new customer gets int.MinValue as a negative temporary id, which is
                        // also stored in tck.Customer. Because iCusId is declared inside the loop,
                        // every ticket starts from the same value.
                        TicketCustomer tck = new TicketCustomer { RecId = int.MinValue, State = State.New, Customer1 = new Customer { State = State.New } };
                        int iCusId = int.MinValue;
                        tck.Customer1.RecId = iCusId;
                        iCusId++;
                        tck.Customer1.Titler = item.Customer.Titler;
                        tck.Customer1.FirstName = item.Customer.FirstName;
                        tck.Customer1.LastName = item.Customer.LastName;
                        tck.Customer = tck.Customer1.RecId;
                        // flt.RecId is still 0 here, so both the ticket link and trgc.TicketId
                        // below are 0.
                        tck.Ticket = flt.RecId;

                        tck.Deleted = 0;
                        tck.Cancel = 0;
                        flt.TicketCustomers.Add(tck);


                        List<TourCharge> tChargs = new List<TourCharge>();
                        tChargs = BelteTixMain.rClient.GetChargeForTicket(vtd.TourId.Value, vtd.SubRegionId.Value, vtd.TourDate1.Value);
                        foreach (var c in tChargs)
                        {
                            // Type 1 charges are always added. Type 2 charges are added only when
                            // Necessary is 1, and all other charges are skipped.
                            if (c.ChargeType == 1 || (c.ChargeType == 2 && c.Necessary == 1))
                            {
                                TicketCharge trgc = new TicketCharge();
                                trgc.Deleted = 0;
                                trgc.State = State.Added;
                                trgc.ServisId = c.ServisId;
                                trgc.TicketId = flt.RecId;
                                trgc.LocalInvoiceAmount = 0;
                                trgc.InvoiceAmount = 0;
                                trgc.SupplierId = c.SupplierId;
                                trgc.TourChargeId = c.RecId;
                                trgc.SaveType = 0;
                                trgc.SupplierTime = sMinTime;
                                // Only necessary charges are created with Approval 1.
                                if (c.Necessary == 1)
                                {
                                    trgc.Approval = 1;
                                }
                                else
                                {
                                    trgc.Approval = 0;
                                }
                                trgc.Amount = 0;
                                trgc.Necessary = c.Necessary;
                                trgc.ChargeType = c.ChargeType;
                                trgc.Lock = 0;
                                flt.TicketCharges.Add(trgc);
                            }
                        }
                        // The price comes from the server for the ticket as built, including its
                        // charges.
                        decimal pPrice = BelteTixMain.rClient.getTicketPrice(flt);
                        if (pPrice == 0)
                        {
                            XtraMessageBox.Show("RecId:" + flt.RecId + "/Bilet tutarı 0", BelteTixMain.kelimeKontrol(this.Name, "Dikkat!"));
                            // A zero price stops the whole method. Tickets already saved for
                            // earlier customers or days remain, and later ones are not created.
                            return;
                        }
                        flt.TourPrice = Convert.ToDouble(pPrice);
                        // The same server price is used for both the tour price and the net price.
                        flt.NetPrice = Convert.ToDouble(pPrice);
                        var pSandpoint = BelteTixMain.rClient.UpdateTicket(flt, false, false, true, false, false);
                        // Any nonzero ErrorType also ends the whole method, just like a zero price
                        // does.
                        if (pSandpoint.ErrorType != 0)
                        {
                            XtraMessageBox.Show("RecId:" + flt.Code1 + "/" + pSandpoint.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat!"));
                            return;
                        }
                    }
                }
            }
        }
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This button opens the service editor with service type 1.
            ServiceAdd(1);
        }
        private void ServiceAdd(byte serviceType)
        {
            gridView4.CloseEditForm();
            // Closes and validates the grid editor and commits bound values before checking, so
            // the checks see current data.
            gridView4.ValidateEditor();
            ReservationBindingSource.EndEdit();
            txtVoucherNot.Focus();
            if (gridView4.HasColumnErrors) return;

            if (!oReservation.OperatorId.HasValue)
            {
                var dlgOk = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operatör Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!oReservation.BeginDate.HasValue || !oReservation.EndDate.HasValue)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama Tarihlerini Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Every customer, including those in Deleted state, needs a source flight or hotel, a
            // target flight or hotel, and both transfer dates. One incomplete customer blocks the
            // editor.
            if (oReservation.ReservationCustomers.Any(r => !((r.SrcFlightId.GetValueOrDefault() != 0 || r.SrcHotelId.GetValueOrDefault() != 0) && (r.TrgFlightId.GetValueOrDefault() != 0 || r.TrgHotelId.GetValueOrDefault() != 0) && r.SrcTransferDate.HasValue && r.TrgTransferDate.HasValue)))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçilen müşterilerin transfer bilgileri eksik girilmiş"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            using (ReservationOperatorServiceEdit reDgr = new ReservationOperatorServiceEdit())
            {
                reDgr.oInfo = oInfo;
                reDgr.oService = oService;
                reDgr.AcanForm = this;
                reDgr.ServiceType = serviceType;
                reDgr.FlightInsurances = flightInsurances;
                // The editor opens in Yeni mode with a fresh ReservationDetail and receives only
                // the non-deleted customers. The editor is disposed when the using block ends.
                reDgr.Show(islemTipi.Yeni, new ReservationDetail(), oReservation.ReservationCustomers.Where(r => r.State != State.Deleted).ToList(), oReservation);
            }
            // Refreshes gridControl1 after the editor's Show call returns.
            gridControl1.RefreshDataSource();
        }
    }
}
