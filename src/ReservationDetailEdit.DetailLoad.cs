/*
 * Loads one reservation detail line into this edit form and opens the form modally. Show first
 * fills the fixed choice lists behind the lookup editors. It then either builds a new line or
 * takes the given line for editing. A new line is either copied from a template line that has a
 * hotel, or filled with defaults from the reservation's dates and operator. Next it applies view
 * mode and the buy, sale and transfer locks to the controls, and builds one customer grid row per
 * reservation customer, with transfer and extra-service data from the matching link. It finishes
 * by setting up the three code fields and calling ShowDialog; IsProductCard, BuyLock, SaleLock,
 * TransferBuyLock and TransferSaleLock are read during Show, so they must be set before it is
 * called.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Newtonsoft.Json;

using DevExpress.XtraPivotGrid;
using Renlator.Library;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

namespace BelteTix 
{
    public partial class ReservationDetailEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the whole load in a fixed order: lists, then the working line, then locks, then
        /// customer rows, then code fields. The call returns only after the dialog closes, because
        /// it ends in ShowDialog. oReservation must carry BeginDate, EndDate and OperatorId, since
        /// their Value is read directly.
        /// </summary>
        public void Show(islemTipi iIslem,ReservationDetail oDetail,List<ReservationCustomer> oCustomer,Reservation oReservation)
        {
            // product is 1 for a product card and 0 otherwise. The same flag filters the hotel
            // list here and marks the line as a product near the end.
            byte product = IsProductCard ? (byte)1 : (byte)0;
            // A hotel with a null IsProduct counts as 0 through GetValueOrDefault, so it appears
            // only in the non-product list.
            this.hotelBindingSource.DataSource = (from r in BelteTixMain.hotelList
                                                  where (r.IsProduct.GetValueOrDefault() == product)
                                                  select r).ToList<Hotel>();
            // Each Remark in these fixed lists is whatever BelteTixMain.kelimeKontrol returns for
            // this form's Name and the given word. The editors show that text and store the RecId.
            List<ContractRemarkId> directionList = new List<ContractRemarkId>();
            directionList.Add(new ContractRemarkId
            {
                RecId = 0,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Geliş", false)
            });
            directionList.Add(new ContractRemarkId
            {
                RecId = 1,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Dönüş", false)
            });
            this.Directionsbinding.DataSource = directionList;
            // The flight lists start from today's date on both ends; later edits can call
            // FlightSourceRefresh again with other dates.
            this.FlightSourceRefresh(DateTime.Today, DateTime.Today);
            this.islem = iIslem;
            // orjDetail holds the result of BelteTixMain.DataContractSerialization on the incoming
            // line. It stays apart from oReservationDetail, which is the object the form edits.
            this.orjDetail = BelteTixMain.DataContractSerialization<ReservationDetail>(oDetail);
            this.oReservationDetail = new ReservationDetail();
            // dtRez1 and dtRez2 are the reservation's stay dates, used below as the default
            // check-in and check-out of a line built without a template.
            this.dtRez1 = oReservation.BeginDate.Value;
            this.dtRez2 = oReservation.EndDate.Value;
            this.OperatorID = oReservation.OperatorId.Value;
            // Title example: voucher V1 with operator code OP gives "Voucher No: V1 , Operator:
            // OP". If no operator matches, FirstOrDefault yields null, which string.Concat writes
            // as empty text.
            this.Text = string.Concat(new string[]
            {
                "Voucher No: ",
                oReservation.Voucher,
                " , Operator: ",
                (from r in BelteTixMain.operatorList
                 where r.RecId == this.OperatorID
                 select r.OperatorCode).FirstOrDefault<string>()
            });
            // Selecting xtraTabPage3 and then xtraTabPage2 leaves the form opening on
            // xtraTabPage2.
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage3;
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            List<ContractRemarkId> quotaTypeList = new List<ContractRemarkId>();
            quotaTypeList.Add(new ContractRemarkId
            {
                RecId = 1,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Normal", false)
            });
            quotaTypeList.Add(new ContractRemarkId
            {
                RecId = 2,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Garanti", false)
            });
            quotaTypeList.Add(new ContractRemarkId
            {
                RecId = 3,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Sor-Sat", false)
            });
            this.KontenjanSource.DataSource = quotaTypeList;
            // Status RecIds 1 to 5 are the values stored in ReservationStatus. New lines built
            // without a template get 1, the first entry.
            List<ContractRemarkId> reservationStatusList = new List<ContractRemarkId>();
            reservationStatusList.Add(new ContractRemarkId
            {
                RecId = 1,
                Remark = "O.K"
            });
            reservationStatusList.Add(new ContractRemarkId
            {
                RecId = 2,
                Remark = "No Show"
            });
            reservationStatusList.Add(new ContractRemarkId
            {
                RecId = 3,
                Remark = "Go Show"
            });
            reservationStatusList.Add(new ContractRemarkId
            {
                RecId = 4,
                Remark = "Opsiyon"
            });
            reservationStatusList.Add(new ContractRemarkId
            {
                RecId = 5,
                Remark = "Cancel Request"
            });
            this.ResStSource.DataSource = reservationStatusList;
            // ReservationType values come from this list. New lines are set to 1, and an existing
            // line with 4 is opened read-only further down.
            List<ContractRemarkId> reservationTypeList = new List<ContractRemarkId>();
            reservationTypeList.Add(new ContractRemarkId
            {
                RecId = 1,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Yeni", false)
            });
            reservationTypeList.Add(new ContractRemarkId
            {
                RecId = 2,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Değişiklik", false)
            });
            reservationTypeList.Add(new ContractRemarkId
            {
                RecId = 3,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "iptal", false)
            });
            reservationTypeList.Add(new ContractRemarkId
            {
                RecId = 4,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Pasif", false)
            });
            this.ResTypeSource.DataSource = reservationTypeList;

            List<ContractRemarkId> yesNoList = new List<ContractRemarkId>();
            yesNoList.Add(new ContractRemarkId
            {
                RecId = 1,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Evet", false)
            });
            yesNoList.Add(new ContractRemarkId
            {
                RecId = 2,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Hayır", false)
            });
            // ToList gives each of the three sources its own list. The hotel and operator
            // confirmation sources, set below, share a single list instead.
            this.FaturaAlisSource.DataSource = yesNoList.ToList();
            this.FaturaSatisSource.DataSource = yesNoList.ToList();
            this.BaskiSource.DataSource = yesNoList.ToList();

            // Transfer type RecIds 1 to 4 are what the transfer type editors store.
            List<ContractRemarkId> transferTypeList = new List<ContractRemarkId>();
            transferTypeList.Add(new ContractRemarkId
            {
                RecId = 1,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Individual", false)
            });
            transferTypeList.Add(new ContractRemarkId
            {
                RecId = 2,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "İç Hat Transfer", false)
            });
            transferTypeList.Add(new ContractRemarkId
            {
                RecId = 3,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Dış Hat Transfer", false)
            });
            transferTypeList.Add(new ContractRemarkId
            {
                RecId = 4,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Ara Transfer", false)
            });
            this.TransferTypeSource.DataSource = transferTypeList;
            List<ContractRemarkId> confirmationList = new List<ContractRemarkId>();
            confirmationList.Add(new ContractRemarkId
            {
                RecId = 1,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Evet", false)
            });
            confirmationList.Add(new ContractRemarkId
            {
                RecId = 2,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Hayır", false)
            });
            confirmationList.Add(new ContractRemarkId
            {
                RecId = 3,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Beklemede", false)
            });
            confirmationList.Add(new ContractRemarkId
            {
                RecId = 4,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Gönderildi", false)
            });
            confirmationList.Add(new ContractRemarkId
            {
                RecId = 5,
                Remark = BelteTixMain.kelimeKontrol(base.Name, "Gönderilmedi", false)
            });
            this.HotelConfirmeSource.DataSource = confirmationList;
            this.OpConfirmeSource.DataSource = confirmationList;

            // The state on orjDetail is set directly from oDetail, so the kept value carries the
            // incoming state whatever the serialization call returned.
            orjDetail.State = oDetail.State;
            oRes = oReservation;
            // New mode builds a fresh ReservationDetail. Any other mode edits the passed line in
            // place.
            if (islem == islemTipi.Yeni)
            {
                oReservationDetail = new ReservationDetail();
                oReservationDetail.IsProduct = false;
                // A template line with a positive HotelId is copied field by field. A zero or
                // missing HotelId falls to the defaults branch instead.
                if(oDetail.HotelId>0 && oDetail.HotelId != null)
                {
                    // The child collections start empty rather than being shared with the
                    // template. This way the new line has no customers, invoice checks, daily rows
                    // or markups of its own yet.
                    oReservationDetail.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                    oReservationDetail.InvoiceCalcControls = new List<InvoiceCalcControl>();
                    oReservationDetail.ResDailyDetails = new List<ResDailyDetail>();
                    oReservationDetail.ReservationB2BMarkup = new List<ReservationB2BMarkup>();
                    oReservationDetail.ReservationSummary = null;
                    oReservationDetail.IsProduct = false;
                    oReservationDetail.ServiceType = 1;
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
                    // Record and sale dates are stamped with the current time and date, not
                    // copied, so the copy counts as a newly made line.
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
                    oReservationDetail.State = State.New;
                    // The order number follows the lines already on the reservation. With two
                    // existing lines it becomes 3 and RecId becomes -3. The negative RecId is what
                    // the otherDetails filter near the end uses to leave this line out.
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
                    // Defaults branch: with no usable template, the line is filled from the
                    // reservation itself.
                    oReservationDetail.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                    oReservationDetail.InvoiceCalcControls = new List<InvoiceCalcControl>();
                    oReservationDetail.ResDailyDetails = new List<ResDailyDetail>();
                    oReservationDetail.ReservationB2BMarkup = new List<ReservationB2BMarkup>();
                    oReservationDetail.ReservationSummary = null;
                    oReservationDetail.OrderNumber = (short)(oReservation.ReservationDetails.Count + 1);
                    oReservationDetail.RecId = oReservationDetail.OrderNumber.Value * -1;
                    oReservationDetail.BuySaleDate = DateTime.Today;
                    oReservationDetail.SaleDate = DateTime.Today;
                    // Check-in and check-out on the main, buy and sale sides all start as the
                    // reservation's stay dates. For a 1 to 8 stay, spDay later shows 7.
                    oReservationDetail.CheckinDate = dtRez1;
                    oReservationDetail.CheckOutDate = dtRez2;
                    oReservationDetail.BuyInvoiceHotel = 1;
                    oReservationDetail.ServiceType = 1;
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
                    // The line starts as one room with no guests counted. The counts are expected
                    // to be filled in on the form.
                    oReservationDetail.RoomNumber = 1;
                    oReservationDetail.Quata = 1;  
                    oReservationDetail.PrintState = 2;
                    oReservationDetail.InvoicePurchase = 1;
                    oReservationDetail.InvoiceSale = 1;
                    // Both buy and sale operator default to the reservation's operator.
                    oReservationDetail.BuyOperatorId = oRes.OperatorId;
                    oReservationDetail.SaleOperatorId = oRes.OperatorId;
                    // The operator's own Confirme value becomes the operator confirmation, dated
                    // today. A null or zero value falls back to 5. If the operator is not in
                    // operatorList, OpConfirme is left as the new object holds it.
                    var ops = BelteTixMain.operatorList.Where(r => r.RecId == oRes.OperatorId).FirstOrDefault();
                    if (ops != null)
                    {
                        if(ops.Confirme != null && ops.Confirme!=0)
                        {
                            oReservationDetail.OpConfirme = ops.Confirme.Value;
                            oReservationDetail.OpConfirmeDate = DateTime.Today;
                        }
                        else oReservationDetail.OpConfirme = 5;
                    }
                    
                    // 5 is the RecId of the last entry in the confirmation list filled earlier in
                    // Show.
                    oReservationDetail.HtConfirme = 5;

                    oReservationDetail.ReservationType = 1;
                    // Authority comes from the reservation, not from a template.
                    oReservationDetail.Authority = oRes.Authority;
                    oReservationDetail.BuyInvoice = 1;
                    oReservationDetail.SaleInvoice = 1;
                    oReservationDetail.Balloon = 0;
                    oReservationDetail.HoneyMoon = 0;
                    oReservationDetail.ReservationStatus = 1;
                    oReservationDetail.RecordSource = 0;
                    oReservationDetail.State = State.New;
                }
                // New lines open with this box cleared; existing lines have it checked at the end
                // of Show, just before ShowDialog.
                checkEdit5.Checked = false;
            }
            else
            {
                // The warning appears before the line is shown whenever a transfer vehicle lock is
                // set on either side. The matching controls are disabled further down.
                if(TransferBuyLock || TransferSaleLock)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Transfer araç ataması yapılmış!", false));
                }
                // In edit mode oReservationDetail is the caller's own object, so edits made on the
                // form change oDetail directly. orjDetail keeps the value captured at the start of
                // Show.
                oReservationDetail = oDetail;
                // ReservationType 4 matches RecId 4 in the reservation type list filled earlier in
                // Show. Such a line is locked on both sides and switched to view mode, which the
                // view-mode check below then applies.
                if (oDetail.ReservationType == 4)
                {
                    BuyLock = true;
                    SaleLock = true;
                    islem = islemTipi.Izleme;
                }
                 
                // ilkAcilis is set only for existing lines. New lines leave it as it was.
                ilkAcilis = true;
                // These three bar buttons are enabled for existing lines. View mode turns them off
                // again below.
                barButtonItem4.Enabled = true;
                barButtonItem5.Enabled = true;
                barButtonItem6.Enabled = true;

                // A buy-side hotel invoice check (ServiceType 1, BuySale 0) with PrivatePrice 1
                // marks the line as having a special buy price. The buy packet ids are then
                // gathered from its daily rows.
                if (oReservationDetail.InvoiceCalcControls.Where(r => r.ServiceType == 1 && r.BuySale == 0 && r.PrivatePrice == 1).Any())
                {
                    ozelfiyatAlis = true;

                    if(oReservationDetail.InvoiceCalcControls.Where(r => r.ServiceType == 1 && r.BuySale == 0 && r.PrivatePrice == 1).Any())
                    {
                        // Distinct positive PacketIds of the buy-side daily rows. For PacketIds 7,
                        // 7, 9 and 0 the result is [7, 9]. Null PacketIds fail the > 0 test, so
                        // Key.Value is never read on null.
                        SpecialBuyPacket = oReservationDetail.ResDailyDetails.Where(r => r.BuySale==0 && r.PacketId>0).GroupBy(r=>r.PacketId).Select(r=>r.Key.Value).ToList();
                    }

                }
                // Same check as above for the sale side (BuySale 1), filling SpecialSalePacket
                // from the sale-side daily rows.
                if (oReservationDetail.InvoiceCalcControls.Where(r => r.ServiceType == 1 && r.BuySale == 1 && r.PrivatePrice == 1).Any())
                {
                    ozelfiyatSatis = true;

                    if (oReservationDetail.InvoiceCalcControls.Where(r => r.ServiceType == 1 && r.BuySale == 1 && r.PrivatePrice == 1).Any())
                    {
                        SpecialSalePacket = oReservationDetail.ResDailyDetails.Where(r => r.BuySale == 1 && r.PacketId > 0).GroupBy(r => r.PacketId).Select(r => r.Key.Value).ToList();
                    }

                }
                // Additional services are fetched through rClient only when the line has an
                // AdditionalServiceRemark. Otherwise the binding source and tab caption keep their
                // defaults.
                if (!string.IsNullOrEmpty(oReservationDetail.AdditionalServiceRemark)) 
                { 
                    var additionalServices = BelteTixMain.rClient.GetAddinitionService(oReservationDetail.AdditionalServiceRemark);
                    additionalServiceBindingSource.DataSource = additionalServices;
                    if (additionalServices.Any())
                    {
                        
                        // With three services the tab caption reads "Ek Servis (3)". An empty
                        // result leaves the caption unchanged.
                        xtraTabPage5.Text = string.Format("Ek Servis ({0})", additionalServices.Count);
                    }
                }
                
            }
            // Product cards always mark the line as a product, overriding the false set on new
            // lines above.
            if (product == 1)
            {
                oReservationDetail.IsProduct = true;
            }
            // View mode covers lines opened as Izleme and lines switched to it above for
            // ReservationType 4. Setting saved to true marks the form as having nothing pending.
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
            // Either lock disables the reservation-type and main groups. Each side then disables
            // only its own group, date and lookups.
            if (BuyLock || SaleLock)
            {
                grpRezType.Enabled = false;
                grpMain.Enabled = false;
                if (BuyLock)
                {
                    grpBuy.Enabled = false;
                   
                    dtBuySaleDate.Enabled = false;
                    lookUpEdit9.Enabled = false;
                    gridLookUpEdit1.Enabled = false;
                    // On buy lock only the colcheck column of the customer grid is frozen. Sale
                    // lock below makes the whole grid read-only.
                    gridView17.Columns.ColumnByName("colcheck").OptionsColumn.AllowEdit = false;
                }
                if (SaleLock)
                {
                    grpSale.Enabled = false;
                   
                    dtSaleDate.Enabled = false;
                    lookUpEdit12.Enabled = false;
                    lookUpEdit10.Enabled = false;
                    gridView17.OptionsBehavior.Editable = false;
                    groupControl5.Enabled = false;
                }
                
            }
            // Buy-side transfer lock freezes the hotel, the stay start and the arrival (Src)
            // transfer fields. The stay end is left editable.
            if(TransferBuyLock)
            {
                hotelSearchLookUpEdit.Enabled = false;
                dtStyBeg.Enabled = false;
                colSrc1ID.OptionsColumn.AllowEdit = false;
                colSrc4ID.OptionsColumn.AllowEdit = false;
                colSrc5ID.OptionsColumn.AllowEdit = false;
                colArrTransfer.OptionsColumn.AllowEdit = false;
                checkEdit6.Enabled = false;
                lookUpEdit13.Enabled = false;
                dateEdit5.Enabled = false;
                ArrFlightlookUpEdit1.Enabled = false;
                searchLookUpEdit2.Enabled = false;
            }
            // Sale-side transfer lock also freezes the stay end and day count, along with the
            // departure (Trg) transfer fields.
            if (TransferSaleLock)
            { 
                hotelSearchLookUpEdit.Enabled = false;
                dtStyBeg.Enabled = false;
                dtStyEnd.Enabled = false;
                spDay.Enabled = false;
                colTrg1ID.OptionsColumn.AllowEdit = false;
                colTrg4ID.OptionsColumn.AllowEdit = false;
                colTrg5ID.OptionsColumn.AllowEdit = false;

                lookUpEdit14.Enabled = false;
                dateEdit6.Enabled = false;
                DepFlightlookUpEdit1.Enabled = false;
                searchLookUpEdit7.Enabled = false;
                checkEdit7.Enabled = false;
            }
            // Customers already linked to the reservation's other lines are gathered into
            // usedCustomerList. The current line is excluded by its RecId, which for a new line is
            // the negative number set above.
            List<ReservationDetail> otherDetails = oRes.ReservationDetails.Where((ReservationDetail rs) => rs.RecId != oReservationDetail.RecId).ToList<ReservationDetail>();
            if (otherDetails != null)
            {
                foreach (ReservationDetail otherDetail in otherDetails)
                {
                    this.usedCustomerList.AddRange(otherDetail.ReservationDetailCustomers.Select((ReservationDetailCustomer rs) => rs).ToList<ReservationDetailCustomer>());
                }
            }
            this.ServiceSource.DataSource = this.oService.ToList<ServiceType>();
            // The change handler is attached only after all defaults and lock settings are in
            // place. Because of that, none of the assignments above reach
            // oReservationDetail_PropertyChanged.
            this.oReservationDetail.PropertyChanged += new PropertyChangedEventHandler(this.oReservationDetail_PropertyChanged);
            // Grid rows are numbered from 1 in the order of oCustomer, regardless of the order
            // numbers of any existing links.
            short orderNumber = 1;
            using (List<ReservationCustomer>.Enumerator customerEnumerator = oCustomer.GetEnumerator())
            {
                while (customerEnumerator.MoveNext())
                {
                    ReservationCustomer item = customerEnumerator.Current;
                    // link is this customer's non-deleted ReservationDetailCustomer on the line.
                    // When it is null the customer is shown unchecked with RecIdID 0.
                    ReservationDetailCustomer link = oReservationDetail.ReservationDetailCustomers.Where((ReservationDetailCustomer rs) => rs.CustomerId == item.CustomerId && rs.State != BelteTix.Data.State.Delete).FirstOrDefault();
                    PCustomer guest = new PCustomer();
                    guest.customer = item.Customer;
                    guest.RecIdID = link == null ? 0 : link.RecId;
                    guest.Name = item.Customer.FirstName + " " + item.Customer.LastName;
                    guest.Titler = item.Customer.Titler;
                    guest.OrderNumber = orderNumber;
                    guest.CalcAge = item.Customer.CalcAge.GetValueOrDefault(0);
                    guest.Yas = item.Customer.Age.GetValueOrDefault(0);
                    // The age is recalculated only when CalcAge is 0 and a real birth date exists,
                    // measured at the reservation's BeginDate. The decimal result is cast to
                    // short, which drops the fraction: 34.9 becomes 34.
                    if (item.Customer.BirthDate != null && item.Customer.BirthDate != new DateTime(1, 1, 1) && guest.CalcAge == 0)
                    {
                        guest.DogumTarih = item.Customer.BirthDate.Value;
                        decimal age = BelteTixMain.AgeCalc(oReservation.BeginDate.Value, item.Customer.BirthDate.Value);
                        guest.Yas = (short)(age);
                    }
                    guest.CustomerID = item.CustomerId.Value;
                    if(link!=null)
                    {
                        // link is never in Delete state here because of the State filter in the
                        // lookup that found it above, so a matched guest always starts checked.
                        guest.check = (link.State == State.Delete ? false : true);
                        xy = false;
                        // Transfer fields come from the link. Missing nullable ids and types
                        // become 0 through GetValueOrDefault, while the transfer dates are copied
                        // as they are.
                        guest.SrcFlightId = link.SrcFlightId.GetValueOrDefault();
                        guest.SrcHotelId = link.SrcHotelId.GetValueOrDefault();
                        guest.SrcRegionId = link.SrcRegionId.GetValueOrDefault();
                        guest.TrgTransfer = link.TrgTransfer.GetValueOrDefault();
                        guest.SrcTransfer = link.SrcTransfer.GetValueOrDefault();
                        guest.TrgFlightId = link.TrgFlightId.GetValueOrDefault();
                        guest.TrgHotelId = link.TrgHotelId.GetValueOrDefault();
                        guest.TrgRegionId = link.TrgRegionId.GetValueOrDefault();
                        guest.TrgTransferDate = link.TrgTransferDate;
                        guest.SrcTransferDate = link.SrcTransferDate;                        
                        guest.SrcTransferType = link.SrcTransferType.GetValueOrDefault();
                        guest.TrgTransferType = link.TrgTransferType.GetValueOrDefault();
                    }
                    else
                    {
                        guest.check = false;
                    }
                    // A customer without a link gets an empty service list, so the loop below adds
                    // nothing for them.
                    guest.ExtraServices = link == null ? new List<ReservationExtraService>() : link.ReservationExtraServices;
                    guest.ArrServices = "";
                    guest.DepServices = "";

                    // Non-deleted services are split by ArrDep (0 for arrival, 1 for departure)
                    // into comma-joined codes looked up in ExtraServiceTypes. Arrival codes A and
                    // B build "A,B," before trimming.
                    foreach (var service in guest.ExtraServices)
                    {
                        if (service.Deleted)
                            continue;
                        if (service.ArrDep == 0)
                            guest.ArrServices += ExtraServiceTypes.Where(p => p.RecId == service.ServiceTypeId).Select(s => s.Code).FirstOrDefault() + ",";
                        if (service.ArrDep == 1)
                            guest.DepServices += ExtraServiceTypes.Where(p => p.RecId == service.ServiceTypeId).Select(s => s.Code).FirstOrDefault() + ",";
                    }
                    // TrimEnd strips every trailing comma, so "A,B," becomes "A,B". A service
                    // whose type has no code adds only a comma, which is also trimmed when it
                    // comes last.
                    guest.ArrServices = guest.ArrServices.TrimEnd(',');
                    guest.DepServices = guest.DepServices.TrimEnd(',');
                    this.Custom.Add(guest);
                    orderNumber+=1;
                }
            }
            // Custom must be filled before it is bound to the customer grid, which shows one row
            // per reservation customer.
            this.grdCustomer.DataSource = this.Custom;
            // For order number 3, ",Oda No:3" is appended to the title built above.
            this.Text += string.Format(" ,Oda No:{0}", this.oReservationDetail.OrderNumber);

            // spDay shows the whole-day length of the stay and txtBuyDay the length of the
            // buy-side stay. Both need their check-in and check-out dates set, which every branch
            // above provides.
            spDay.EditValue = (oReservationDetail.CheckOutDate.Value - oReservationDetail.CheckinDate.Value).TotalDays;
            txtBuyDay.EditValue = (oReservationDetail.BuyCheckOutDate.Value - oReservationDetail.BuyCheckinDate.Value).TotalDays;
            // Each code field's caption record is looked up by code name and this form's formName.
            CodeCaption code1Caption = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).FirstOrDefault();
            CodeCaption code2Caption = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).FirstOrDefault();
            CodeCaption code3Caption = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).FirstOrDefault();
            // When a code has preset defaults, the lookup editor is used and the text editor is
            // unbound and hidden. Otherwise the lookup is unbound and hidden. Clearing the
            // bindings leaves only one editor writing each code.
            if (code1Caption.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                this.codeDefaultsBindingSource.DataSource = code1Caption.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            if (code2Caption.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                this.codeDefaultsBindingSource1.DataSource = code2Caption.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            if (code3Caption.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                this.codeDefaultsBindingSource2.DataSource = code3Caption.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }
            // The three code labels are passed to oTool.UpdateLabel together with formName.
            List<LabelControl> codeLabels = new List<LabelControl>();
            codeLabels.Add(this.labelControl4);
            codeLabels.Add(this.labelControl5);
            codeLabels.Add(this.labelControl6);
            this.oTool.UpdateLabel(codeLabels, formName);
            // Existing lines open with checkEdit5 checked, just before the form is shown.
            if (islem != islemTipi.Yeni)
                this.checkEdit5.Checked = true;
            // Opens the form modally on the state prepared above. Show returns only after the
            // dialog closes.
            base.ShowDialog();
        }
    }
}
