/*
 * Prepares the editor for one service line (a ReservationDetail) of a reservation and opens it as
 * a modal dialog. Show fills the lookup binding sources and shows one layout group chosen by
 * ServiceType. For islemTipi.Yeni it builds a fresh detail; for any other mode it binds the passed
 * detail itself. It reads shared lists held on BelteTixMain (hotels, operators, code captions) and
 * form state such as IsProductCard, ServiceType and oService, which must be set before the call.
 * It then collects the customers used by the reservation's other lines, builds the customer grid
 * rows and hooks change tracking, and blocks in ShowDialog until the form closes.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : XtraForm
    {
        /// <summary>
        /// Preconditions: oDetail and oCustomer must not be null. oReservation's BeginDate, EndDate
        /// and OperatorId must have values, and so must the resulting detail's CheckinDate and
        /// CheckOutDate, since .Value on an empty nullable throws InvalidOperationException. The
        /// method returns only after the dialog is closed, so callers read the edited detail
        /// afterwards.
        /// </summary>
        public void Show(islemTipi iIslem, ReservationDetail oDetail, List<ReservationCustomer> oCustomer, BelteTix.Data.Reservation oReservation)
        {
            // A product card lists only hotels whose IsProduct equals 1; any other form lists only
            // those equal to 0, with a null IsProduct counted as 0. For example, with
            // IsProductCard false, hotels with IsProduct null or 0 are kept.
            byte product = IsProductCard ? (byte)1 : (byte)0;
            hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(r => r.IsProduct.GetValueOrDefault() == product).ToList();
            FlightSourceRefresh(DateTime.Today, DateTime.Today);
            flightInsuranceBindingSource.DataSource = FlightInsurances;
            islem = iIslem;
            orjDetail = BelteTixMain.DataContractSerialization(oDetail);
            oReservationDetail = new ReservationDetail();
            // The reservation's date range becomes every check-in and check-out pair of a new line
            // that names no hotel (see the else branch below).
            dtRez1 = oReservation.BeginDate.Value;
            dtRez2 = oReservation.EndDate.Value;
            OperatorID = oReservation.OperatorId.Value;
            // If no operator matches OperatorID, FirstOrDefault gives null and the concatenation
            // leaves the operator code part of the title empty.
            Text = "Voucher No: " + oReservation.Voucher + " , Operator: " + BelteTixMain.operatorList.Where(r => r.RecId == OperatorID).Select(r => r.OperatorCode).FirstOrDefault();
            // Fixed lookup lists are built as ContractRemarkId pairs: RecId is the value stored on
            // the detail and Remark is the text shown in the editor.
            var kontenjanList = new List<ContractRemarkId>();
            kontenjanList.Add(new ContractRemarkId { RecId = 1, Remark = "Normal" });
            kontenjanList.Add(new ContractRemarkId { RecId = 2, Remark = "Garanti" });
            kontenjanList.Add(new ContractRemarkId { RecId = 3, Remark = "Sor-Sat" });
            KontenjanSource.DataSource = kontenjanList;
            var resStlist = new List<ContractRemarkId>();
            resStlist.Add(new ContractRemarkId { RecId = 1, Remark = "O.K" });
            resStlist.Add(new ContractRemarkId { RecId = 2, Remark = "No Show" });
            resStlist.Add(new ContractRemarkId { RecId = 3, Remark = "Go Show" });
            resStlist.Add(new ContractRemarkId { RecId = 4, Remark = "Opsiyon" });
            ResStSource.DataSource = resStlist;
            var resTypeList = new List<ContractRemarkId>();
            resTypeList.Add(new ContractRemarkId { RecId = 1, Remark = "Yeni" });
            resTypeList.Add(new ContractRemarkId { RecId = 2, Remark = "Değişiklik" });
            resTypeList.Add(new ContractRemarkId { RecId = 3, Remark = "iptal" });
            // The RecId 4 entry is added only when the detail already has ReservationType 4, so
            // such a detail can display its value; the same type opens the form in Izleme mode
            // further down.
            if (oDetail.ReservationType == 4)
                resTypeList.Add(new ContractRemarkId { RecId = 4, Remark = "Pasif" });
            ResTypeSource.DataSource = resTypeList;
            var boolList = new List<ContractRemarkId>();
            boolList.Add(new ContractRemarkId { RecId = 1, Remark = "Evet" });
            boolList.Add(new ContractRemarkId { RecId = 2, Remark = "Hayır" });
            // Each ToList gives its binding source its own list instance, so the three sources
            // never share one list object.
            FaturaAlisSource.DataSource = boolList.ToList();
            FaturaSatisSource.DataSource = boolList.ToList();
            BaskiSource.DataSource = boolList.ToList();
            // RecId 5 in this list is the value the new-line branch writes to HtConfirme, and also
            // to OpConfirme when the operator's Confirme is zero or null.
            var confirmeList = new List<ContractRemarkId>();
            confirmeList.Add(new ContractRemarkId { RecId = 1, Remark = "Evet" });
            confirmeList.Add(new ContractRemarkId { RecId = 2, Remark = "Hayır" });
            confirmeList.Add(new ContractRemarkId { RecId = 3, Remark = "Beklemede" });
            confirmeList.Add(new ContractRemarkId { RecId = 4, Remark = "Gönderildi" });
            confirmeList.Add(new ContractRemarkId { RecId = 5, Remark = "Gönderilmedi" });
            var typeList = new List<ContractRemarkId>();
            typeList.Add(new ContractRemarkId { RecId = 1, Remark = "Individual" });
            typeList.Add(new ContractRemarkId { RecId = 2, Remark = "İç Hat Transfer" });
            typeList.Add(new ContractRemarkId { RecId = 3, Remark = "Dış Hat Transfer" });
            typeList.Add(new ContractRemarkId { RecId = 4, Remark = "Ara Transfer" });
            TransferTypeSource.DataSource = typeList;
            HotelConfirmeSource.DataSource = confirmeList.ToList();
            OpConfirmeSource.DataSource = confirmeList.ToList();

            orjDetail.State = oDetail.State;
            // For ServiceType 1 to 4, exactly one of the four layout groups is shown: 4, 6, 8 and
            // 9 respectively. Any other value leaves all four groups as they were.
            if (ServiceType == 1)
            {
                layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroup9.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            if (ServiceType == 2)
            {
                layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroup8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup9.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // For ServiceType 2 the flight lookup is reloaded from the service with FlightType
                // 1, and the result replaces whatever FlightSource held.
                FlightFilter ff = new FlightFilter
                {
                    FlightType = 1
                };
                List<Flight> ofList = BelteTixMain.rClient.GetOperatorFlights(ff);
                FlightSource.DataSource = ofList;
            }
            if (ServiceType == 3)
            {
                layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroup4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup9.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            if (ServiceType == 4)
            {
                layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup9.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            // oRes must be set before the new-line branch, which reads its OperatorId and
            // Authority.
            oRes = oReservation;
            // For a new line, oReservationDetail is rebuilt here; which fields it gets depends on
            // whether the passed detail names a hotel.
            if (islem == islemTipi.Yeni)
            {
                oReservationDetail = new ReservationDetail();
                oReservationDetail.IsProduct = false;
                oReservationDetail.ServiceType = ServiceType;
                // With a hotel, most fields are copied from oDetail while bookkeeping is reset:
                // ReservationType 1, RecordSource 0, today's sale dates, packet selection 0 and
                // State.Update.
                if (oDetail.HotelId > 0)
                {
                    // Fresh empty child collections mean the new line carries none of oDetail's
                    // customers, invoice controls, daily details or markups.
                    oReservationDetail.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                    oReservationDetail.InvoiceCalcControls = new List<InvoiceCalcControl>();
                    oReservationDetail.ResDailyDetails = new List<ResDailyDetail>();
                    oReservationDetail.ReservationB2BMarkup = new List<ReservationB2BMarkup>();
                    oReservationDetail.ReservationSummary = null;
                    oReservationDetail.IsProduct = false;
                    oReservationDetail.AccommodationType = oDetail.AccommodationType;
                    oReservationDetail.AccommodationTypeId = oDetail.AccommodationTypeId;
                    oReservationDetail.Adult = oDetail.Adult;
                    oReservationDetail.Amount = oDetail.Amount;
                    oReservationDetail.Authority = oDetail.Authority;
                    oReservationDetail.B2bArrivalPrice = oDetail.B2bArrivalPrice;
                    oReservationDetail.B2bDeparturePrice = oDetail.B2bDeparturePrice;
                    oReservationDetail.B2bFromFlightId = oDetail.B2bFromFlightId;
                    oReservationDetail.B2bSalePrice = oDetail.B2bSalePrice;
                    oReservationDetail.B2bToFlightId = oDetail.B2bToFlightId;
                    oReservationDetail.Baby = oDetail.Baby;
                    oReservationDetail.Balloon = oDetail.Balloon;
                    oReservationDetail.BoardCostId = oDetail.BoardCostId;
                    oReservationDetail.BoardId = oDetail.BoardId;
                    oReservationDetail.BuyAccommodationType = oDetail.BuyAccommodationType;
                    oReservationDetail.BuyAmount = oDetail.BuyAmount;
                    oReservationDetail.BuyBabyFree = oDetail.BuyBabyFree;
                    oReservationDetail.BuyBoardId = oDetail.BuyBoardId;
                    oReservationDetail.BuyCheckinDate = oDetail.BuyCheckinDate;
                    oReservationDetail.BuyCheckOutDate = oDetail.BuyCheckOutDate;
                    oReservationDetail.BuyChild = oDetail.BuyChild;
                    oReservationDetail.BuyHotelComp = oDetail.BuyHotelComp;
                    oReservationDetail.BuyHotelId = oDetail.BuyHotelId;
                    oReservationDetail.BuyInvContractId = oDetail.BuyInvContractId;
                    oReservationDetail.BuyInvContractId2 = oDetail.BuyInvContractId2;
                    oReservationDetail.BuyInvoice = oDetail.BuyInvoice;
                    oReservationDetail.BuyInvoiceHotel = oDetail.BuyInvoiceHotel;
                    oReservationDetail.BuyOperatorId = oDetail.BuyOperatorId;
                    oReservationDetail.BuyRoomTypeId = oDetail.BuyRoomTypeId;
                    oReservationDetail.CheckinDate = oDetail.CheckinDate;
                    oReservationDetail.CheckOutDate = oDetail.CheckOutDate;
                    oReservationDetail.Child = oDetail.Child;
                    oReservationDetail.Code1 = oDetail.Code1;
                    oReservationDetail.Code2 = oDetail.Code2;
                    oReservationDetail.Code3 = oDetail.Code3;
                    oReservationDetail.ContractId = oDetail.ContractId;
                    oReservationDetail.ContractId2 = oDetail.ContractId2;
                    oReservationDetail.FreeChild = oDetail.FreeChild;
                    oReservationDetail.HoneyMoon = oDetail.HoneyMoon;
                    oReservationDetail.HotelId = oDetail.HotelId;
                    oReservationDetail.HotelRemark = oDetail.HotelRemark;
                    oReservationDetail.HtConfirme = oDetail.HtConfirme;
                    oReservationDetail.HtConfirmeDate = oDetail.HtConfirmeDate;
                    oReservationDetail.InvoicePurchase = oDetail.InvoicePurchase;
                    oReservationDetail.InvoiceSale = oDetail.InvoiceSale;
                    oReservationDetail.OpConfirme = oDetail.OpConfirme;
                    oReservationDetail.OpConfirmeDate = oDetail.OpConfirmeDate;
                    oReservationDetail.OperatorRemark = oDetail.OperatorRemark;
                    oReservationDetail.PaidChild = oDetail.PaidChild;
                    oReservationDetail.PrintState = oDetail.PrintState;
                    // RecordDate takes the current time, while BuySaleDate and SaleDate below take
                    // today's date without a time part.
                    oReservationDetail.RecordDate = DateTime.Now;
                    oReservationDetail.RecordSource = 0;
                    oReservationDetail.Remark = oDetail.Remark;
                    oReservationDetail.ReservationId = oDetail.ReservationId;
                    oReservationDetail.ReservationType = 1;
                    oReservationDetail.RoomTypeId = oDetail.RoomTypeId;
                    oReservationDetail.SaleAccommodationType = oDetail.SaleAccommodationType;
                    oReservationDetail.SaleBabyFree = oDetail.SaleBabyFree;
                    oReservationDetail.SaleBoardId = oDetail.SaleBoardId;
                    oReservationDetail.SaleCheckinDate = oDetail.SaleCheckinDate;
                    oReservationDetail.SaleCheckOutDate = oDetail.SaleCheckOutDate;
                    oReservationDetail.SaleChild = oDetail.SaleChild;
                    oReservationDetail.SaleContractId = oDetail.SaleContractId;
                    oReservationDetail.SaleContractId2 = oDetail.SaleContractId2;
                    oReservationDetail.SaleHotelComp = oDetail.SaleHotelComp;
                    oReservationDetail.SaleHotelId = oDetail.SaleHotelId;
                    oReservationDetail.SaleInvContractId = oDetail.SaleInvContractId;
                    oReservationDetail.SaleInvContractId2 = oDetail.SaleInvContractId2;
                    oReservationDetail.SaleInvoice = oDetail.SaleInvoice;
                    oReservationDetail.SaleInvoiceHotel = oDetail.SaleInvoiceHotel;
                    oReservationDetail.SaleOperatorId = oDetail.SaleOperatorId;
                    oReservationDetail.SaleRoomTypeId = oDetail.SaleRoomTypeId;
                    oReservationDetail.SpoCode = oDetail.SpoCode;
                    oReservationDetail.TransferRemark = oDetail.TransferRemark;
                    oReservationDetail.TransferType = oDetail.TransferType;
                    oReservationDetail.State = State.Update;
                    oReservationDetail.OrderNumber = (short)(oReservation.ReservationDetails.Count + 1);
                    oReservationDetail.RecId = oReservationDetail.OrderNumber.Value * -1;
                    oReservationDetail.BuySaleDate = DateTime.Today;
                    oReservationDetail.SaleDate = DateTime.Today;
                    oReservationDetail.BuyPacketSelect = 0;
                    oReservationDetail.SalePacketSelect = 0;
                    oReservationDetail.Guaranty = oDetail.Guaranty;
                    oReservationDetail.RoomNumber = oDetail.RoomNumber;
                    oReservationDetail.ReservationType = 1;
                    oReservationDetail.ReservationStatus = oDetail.ReservationStatus;
                    oReservationDetail.RecordSource = 0;
                    oReservationDetail.Authority = oDetail.Authority;
                    oReservationDetail.Quata = oDetail.Quata;
                }
                else
                {
                    // Without a hotel, the line starts from defaults: the reservation dates for
                    // every check-in/check-out pair, zero guests, one room and one quota, and the
                    // reservation's operator as both buy and sale operator.
                    oReservationDetail.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                    oReservationDetail.InvoiceCalcControls = new List<InvoiceCalcControl>();
                    oReservationDetail.ResDailyDetails = new List<ResDailyDetail>();
                    oReservationDetail.ReservationB2BMarkup = new List<ReservationB2BMarkup>();
                    oReservationDetail.ReservationSummary = null;
                    // This uses the same numbering as the hotel branch: with 2 existing details,
                    // OrderNumber is 3 and RecId is -3.
                    oReservationDetail.OrderNumber = (short)(oReservation.ReservationDetails.Count + 1);
                    oReservationDetail.RecId = oReservationDetail.OrderNumber.Value * -1;
                    oReservationDetail.BuySaleDate = DateTime.Today;
                    oReservationDetail.SaleDate = DateTime.Today;
                    oReservationDetail.CheckinDate = dtRez1;
                    oReservationDetail.CheckOutDate = dtRez2;
                    oReservationDetail.BuyInvoiceHotel = 1;
                    oReservationDetail.SaleInvoiceHotel = 0;
                    oReservationDetail.BuyCheckinDate = dtRez1;
                    oReservationDetail.BuyCheckOutDate = dtRez2;
                    oReservationDetail.SaleCheckinDate = dtRez1;
                    oReservationDetail.SaleCheckOutDate = dtRez2;
                    oReservationDetail.Guaranty = 0;
                    oReservationDetail.Adult = 0;
                    oReservationDetail.Baby = 0;
                    oReservationDetail.Child = 0;
                    oReservationDetail.BuyChild = 0;
                    oReservationDetail.SaleChild = 0;
                    oReservationDetail.RoomNumber = 1;
                    oReservationDetail.Quata = 1;
                    oReservationDetail.PrintState = 2;
                    oReservationDetail.InvoicePurchase = 1;
                    oReservationDetail.InvoiceSale = 1;
                    oReservationDetail.ReservationType = 1;
                    oReservationDetail.BuyOperatorId = oRes.OperatorId;
                    oReservationDetail.SaleOperatorId = oRes.OperatorId;
                    // When the operator's Confirme is non-zero, it becomes the line's operator
                    // confirmation, dated today; zero or null gives 5. If the operator is not in
                    // operatorList, OpConfirme keeps the value the new ReservationDetail was
                    // created with.
                    Operator oper = BelteTixMain.operatorList.Where(r => r.RecId == oRes.OperatorId).FirstOrDefault();
                    if (oper != null)
                    {
                        if (oper.Confirme.GetValueOrDefault() != 0)
                        {
                            oReservationDetail.OpConfirme = oper.Confirme.GetValueOrDefault();
                            oReservationDetail.OpConfirmeDate = DateTime.Today;
                        }
                        else
                            oReservationDetail.OpConfirme = 5;
                    }
                    // The hotel confirmation always starts at 5 for a new line without a hotel,
                    // whatever the operator setting.
                    oReservationDetail.HtConfirme = 5;
                    oReservationDetail.ReservationType = 1;
                    oReservationDetail.Authority = oRes.Authority;
                    oReservationDetail.BuyInvoice = 1;
                    oReservationDetail.SaleInvoice = 1;
                    oReservationDetail.Balloon = 0;
                    oReservationDetail.HoneyMoon = 0;
                    oReservationDetail.ReservationStatus = 1;
                    oReservationDetail.RecordSource = 0;
                    oReservationDetail.State = State.Update;
                }
            }

            else
            {

                // The passed object itself is edited, so changes made on the form reach the
                // caller's reservation without any copy back.
                oReservationDetail = oDetail;
                // A ReservationType 4 line locks buying and selling and switches to Izleme; the
                // read-only block further down then applies that mode.
                if (oDetail.ReservationType == 4)
                {
                    BuyLock = true;
                    SaleLock = true;
                    islem = islemTipi.Izleme;
                }

                // Buttons 4, 5 and 6 are enabled for an existing line; the Izleme block below
                // turns them off again when that mode is active.
                ilkAcilis = true;
                barButtonItem4.Enabled = true;
                barButtonItem5.Enabled = true;
                barButtonItem6.Enabled = true;
                // An invoice control with ServiceType 1, BuySale 0 and PrivatePrice 1 marks
                // special buy pricing; the packet ids it uses are then gathered from the daily
                // rows.
                if (oReservationDetail.InvoiceCalcControls.Where(r =>
                       r.ServiceType == 1 && r.BuySale == 0 &&
                      r.PrivatePrice == 1
                      ).Any())
                {
                    ozelfiyatAlis = true;
                    if (oReservationDetail.InvoiceCalcControls.Where(r =>
                        r.ServiceType == 1 && r.BuySale == 0 &&
                        r.PrivatePrice == 1
                       ).Any())
                    {
                        // This collects the distinct positive PacketIds of the buy-side daily
                        // rows. PacketId > 0 drops nulls, so Key.Value cannot throw. For example,
                        // ids 7, 7, null, 9 give [7, 9].
                        SpecialBuyPacket = oReservationDetail.ResDailyDetails.Where
                            (r => r.BuySale == 0 && r.PacketId > 0)
                            .Select(r => r.PacketId).GroupBy(r => r).Select(r => r.Key.Value).ToList();
                    }
                }

                // This mirrors the buy side with BuySale 1 and fills ozelfiyatSatis and
                // SpecialSalePacket.
                if (oReservationDetail.InvoiceCalcControls.Where(r =>
                      r.ServiceType == 1 && r.BuySale == 1 && r.PrivatePrice == 1
                      ).Any())
                {
                    ozelfiyatSatis = true;

                    if (oReservationDetail.InvoiceCalcControls.Where(r =>
                        r.ServiceType == 1 && r.BuySale == 1 && r.PrivatePrice == 1
                      ).Any())
                    {
                        // Packet ids come only from sale-side daily rows (BuySale 1); for example,
                        // ids 3, 0, 3 give [3].
                        SpecialSalePacket = oReservationDetail.ResDailyDetails.Where
                           (r => r.BuySale == 1 && r.PacketId > 0)
                           .Select(r => r.PacketId).GroupBy(r => r).Select(r => r.Key.Value).ToList();
                    }

                }

            }
            // This runs after both branches, so a product card also flags an existing detail that
            // is being edited, and that change lands on the caller's object.
            if (product == 1)
            {
                oReservationDetail.IsProduct = true;
            }
            // This runs after the branches, so a ReservationType 4 line switched to Izleme above
            // also ends read-only, with buttons and grid editing disabled and saved set true.
            if (islem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
                barButtonItem4.Enabled = false;
                gridView17.OptionsBehavior.Editable = false;
                barButtonItem6.Enabled = false;
                barButtonItem5.Enabled = false;
                saved = true;
            }
            // Customers already attached to the reservation's other lines are appended to
            // usedCustomerList. The current line is excluded by its RecId, which is negative for a
            // new line.
            List<ReservationDetail> Used = oRes.ReservationDetails.Where(rs => rs.RecId != oReservationDetail.RecId).ToList();
            if (Used != null)
            {
                foreach (ReservationDetail dd in Used)
                {
                    usedCustomerList.AddRange(dd.ReservationDetailCustomers.Select(rs => rs).ToList());
                }
            }

            // ServiceSource receives a new list built from oService, which must not be null at
            // this point.
            ServiceSource.DataSource = oService.ToList();
            // The handler is subscribed only after all the assignments above, so none of those
            // setup writes raise it.
            oReservationDetail.PropertyChanged += oReservationDetail_PropertyChanged;
            int sira = 1;
            // The loop builds one grid row per reservation customer, numbered from 1 in the order
            // of oCustomer.
            foreach (var item in oCustomer)
            {
                // cln is this line's non-deleted row for the customer, or null when the customer
                // is not on the line; RecIdID then becomes 0.
                ReservationDetailCustomer cln = oReservationDetail.ReservationDetailCustomers.Where(rs => rs.CustomerId == item.CustomerId && rs.State != State.Delete).FirstOrDefault();
                PCustomer pnew = new PCustomer();
                pnew.customer = item.Customer;
                pnew.RecIdID = cln == null ? 0 : cln.RecId;
                pnew.Name = item.Customer.FirstName + " " + item.Customer.LastName;
                pnew.Titler = item.Customer.Titler;
                pnew.OrderNumber = sira;
                pnew.CalcAge = item.Customer.CalcAge.GetValueOrDefault(0);
                pnew.Yas = item.Customer.Age.GetValueOrDefault(0);
                // A real birth date (not 1 January of year 1) replaces the stored age only when
                // CalcAge is 0. The age is taken at the reservation's begin date, and the
                // decimal-to-short cast drops any fraction, so 34.7 gives 34.
                if ((item.Customer.BirthDate.HasValue && item.Customer.BirthDate.Value != new DateTime(1, 1, 1)) && pnew.CalcAge == 0)
                {
                    pnew.DogumTarih = item.Customer.BirthDate.Value;
                    decimal oyrs = BelteTixMain.AgeCalc(oReservation.BeginDate.Value, item.Customer.BirthDate.Value);
                    pnew.Yas = (short)oyrs;
                }
                // CustomerId must have a value here, or .Value throws.
                pnew.CustomerID = item.CustomerId.Value;
                if (cln != null)
                {
                    // cln was filtered to non-deleted rows, so check is true whenever a row was
                    // found. The transfer, flight, hotel and region fields come from that row,
                    // with nulls read as 0.
                    pnew.check = cln.State == State.Delete ? false : true;
                    xy = false;
                    pnew.SrcFlightId = cln.SrcFlightId.GetValueOrDefault();
                    pnew.SrcHotelId = cln.SrcHotelId.GetValueOrDefault();
                    pnew.SrcRegionId = cln.SrcRegionId.GetValueOrDefault();
                    pnew.TrgTransfer = cln.TrgTransfer.GetValueOrDefault();
                    pnew.SrcTransfer = cln.SrcTransfer.GetValueOrDefault();
                    pnew.TrgFlightId = cln.TrgFlightId.GetValueOrDefault();
                    pnew.TrgHotelId = cln.TrgHotelId.GetValueOrDefault();
                    pnew.TrgRegionId = cln.TrgRegionId.GetValueOrDefault();
                    pnew.TrgTransferDate = cln.TrgTransferDate;
                    pnew.SrcTransferDate = cln.SrcTransferDate;
                    pnew.SrcTransferType = cln.SrcTransferType.GetValueOrDefault();
                    pnew.TrgTransferType = cln.TrgTransferType.GetValueOrDefault();
                }
                else
                {
                    // Customers not on this line start unticked, with their transfer fields left
                    // at PCustomer's defaults.
                    pnew.check = false;
                }
                Custom.Add(pnew);
                sira++;
            }
            grdCustomer.DataSource = Custom;
            // The title gains the line's order number, such as ",Oda No:4" for the fourth line.
            Text = Text + string.Format(" ,Oda No:{0}", oReservationDetail.OrderNumber);
            // spDay shows the night count from check-in to check-out; for example, the 10th to the
            // 17th gives 7.
            spDay.EditValue = (oReservationDetail.CheckOutDate.Value - oReservationDetail.CheckinDate.Value).TotalDays;
            // Code1, Code2 and Code3 must each have a caption entry for formName, because
            // CodeDefaults is read without a null check.
            CodeCaption item1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).FirstOrDefault();
            CodeCaption item2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).FirstOrDefault();
            CodeCaption item3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).FirstOrDefault();
            // An empty CodeDefaults leaves the binding source with whatever it already held.
            if (item1.CodeDefaults.Count > 0)
            {
                codeDefaultsBindingSource.DataSource = item1.CodeDefaults;
            }
            if (item2.CodeDefaults.Count > 0)
            {
                codeDefaultsBindingSource1.DataSource = item2.CodeDefaults;
            }
            if (item3.CodeDefaults.Count > 0)
            {
                codeDefaultsBindingSource2.DataSource = item3.CodeDefaults;
            }


            // UpdateLabel receives a new empty list together with formName.
            List<LabelControl> lbl = new List<LabelControl>();
            oTool.UpdateLabel(lbl, formName);
            // ShowDialog blocks until the form closes, so Show returns only after the user
            // finishes with the line.
            ShowDialog();
        }
    }
}
