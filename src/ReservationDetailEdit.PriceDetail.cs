/*
 * Edits one reservation detail in a form whose constructor fills the flight, remark, region,
 * operator and extra-service lookups from lists held by BelteTixMain. CreatePriceDetail merges a
 * priced PriceList into oReservationDetail.ResDailyDetails for either the buy or the sale side,
 * flagging each row New, Updated or Deleted. The load handler binds oReservationDetail to the
 * form, and choosing a hotel copies that hotel and the reservation's operator to both sides before
 * calling GetContractList. The handlers share oReservationDetail, oRes, islem and the ilkAcilis
 * flag.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix;
using static BelteTix.BelteTixMain;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Renlator.Library;
using System.Resources;
using System.ServiceModel.Configuration;
using System.Windows.Media.Animation;

namespace BelteTix
{
    public partial class ReservationDetailEdit : XtraForm
    {
        public List<Flight> oInfo = new List<Flight>();
        public List<ServiceType> oService = new List<ServiceType>();
        bool xy = false;
        public bool BDueDateisSpecial = false;
        public bool SDueDateisSpecial = false;
        bool BuySale = false;
        List<HotelRoomType> Htype = new List<HotelRoomType>();
        List<PCustomer> Custom = new List<PCustomer>();
        List<ReservationDetailCustomer> usedCustomerList = new List<ReservationDetailCustomer>();
        /// <summary>
        /// Reset to false by the load handler; while it is true, the hotel change handler skips
        /// copying hotel, operator and date defaults into the detail.
        /// </summary>
        bool ilkAcilis = false;
        string formName = "Reservations";
        CodeCaptioner oTool = new CodeCaptioner();
        bool saved = false;
        /// <summary>
        /// Of the contract remark, room and board lists below, only CntRoom is read in the shown
        /// methods, where the load handler takes a room remark from it for the caption.
        /// </summary>
        List<ContractRemarkId> KontratAlis = new List<ContractRemarkId>();
        List<ContractRemarkId> KontratAlis2 = new List<ContractRemarkId>();
        List<ContractRemarkId> KontratSatis = new List<ContractRemarkId>();
        List<ContractRemarkId> KontratSatis2 = new List<ContractRemarkId>();
        List<ContractRemarkId> OtherContract = new List<ContractRemarkId>();
        List<ContractRemarkId> OtherContract2 = new List<ContractRemarkId>();
        bool tarih = false;
        bool acilisTarih = false;
        List<ContractRoomInfo> CntRoom = new List<ContractRoomInfo>();
        List<ContractRoomInfo> BuyCntRoom = new List<ContractRoomInfo>();
        List<ContractRoomInfo> SaleCntRoom = new List<ContractRoomInfo>();
        List<ContractRemarkId> BuyRoom = new List<ContractRemarkId>();
        List<ContractRemarkId> SaleRoom = new List<ContractRemarkId>();
        List<ContractRemarkId> Room = new List<ContractRemarkId>();
        bool ozelfiyatAlis = false;
        bool ozelfiyatSatis = false;
        bool PriceCalc = false;
        List<ResDailyDetail> specialDailyDetail = new List<ResDailyDetail>();
        List<Board> oBoard = new List<Board>();
        List<Board> oBuyBoard = new List<Board>();
        List<Board> oSaleBoard = new List<Board>();
        public List<UsedPacketInfo> PacketUsed = new List<UsedPacketInfo>();
        public List<UsedPacketInfo> PacketUnUsed = new List<UsedPacketInfo>();
        public object AcanForm { get => acanForm; set => acanForm = value; }
        /// <summary>
        /// Holds only the service types whose SType is 4, set once in the constructor.
        /// </summary>
        private List<ServiceType> ExtraServiceTypes = new List<ServiceType>();

        public ReservationDetailEdit()
        {
            // Must run first, because every lookup and binding source configured below is created
            // by InitializeComponent.
            InitializeComponent();
            ArrFlightlookUpEdit1.ChangeControlDefaults();
            DepFlightlookUpEdit1.ChangeControlDefaults();

            ExtraServiceTypes = BelteTixMain.ServiceType.Where(o => o.SType == 4).ToList();
            bindingSourceExtraServiceType.DataSource = ExtraServiceTypes;
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            RegionSource.DataSource = BelteTixMain.regionList;
            // Arrival flights are those with RoundTrip 0 and departure flights those with
            // RoundTrip 1, so a flight with a null RoundTrip is offered in neither lookup; both
            // show FlightCode and keep RecId as EditValue.
            var ArrFlightSource = BelteTixMain.FlightList.Where(p => p.RoundTrip.HasValue && p.RoundTrip == 0).ToList();
            ArrFlightlookUpEdit1.Properties.DisplayMember = "FlightCode";
            ArrFlightlookUpEdit1.Properties.ValueMember = "RecId";
            ArrFlightlookUpEdit1.Properties.DataSource = ArrFlightSource;

            DepFlightlookUpEdit1.Properties.DisplayMember = "FlightCode";
            DepFlightlookUpEdit1.Properties.ValueMember = "RecId";
            var DepFlightSource = BelteTixMain.FlightList.Where(p => p.RoundTrip.HasValue && p.RoundTrip == 1).ToList();
            DepFlightlookUpEdit1.Properties.DataSource = DepFlightSource;

            // One DefaultRemarkList is split by RemarkType into general, hotel and transfer remark
            // sources.
            remarkBindingSource.DataSource = BelteTixMain.DefaultRemarkList.Where(p => p.RemarkType == "ReservationRemark").ToList();
            hotelRemarkbindingSource.DataSource = BelteTixMain.DefaultRemarkList.Where(p => p.RemarkType == "ReservationHotelRemark").ToList();
            transferRemarkbindingSource.DataSource = BelteTixMain.DefaultRemarkList.Where(p => p.RemarkType == "ReservationTransferRemark").ToList();
            operatorBindingSource.DataSource = BelteTixMain.operatorList;

            // Selects xtraTabPage3 and then xtraTabPage2, leaving xtraTabPage2 selected; the load
            // handler repeats the same pair.
            xtraTabControl1.SelectedTabPage = xtraTabPage3;
            xtraTabControl1.SelectedTabPage = xtraTabPage2;
            // barButtonItem7 is hidden when sale contracts are allowed, and the load handler also
            // hides it for product cards.
            if (BelteTixMain.RenlatorParamater.AllowSaleContract == true)
                barButtonItem7.Visibility = BarItemVisibility.Never;

        }

        /// <summary>
        /// Read only in the load handler, so it has to be set before the form loads.
        /// </summary>
        public bool IsProductCard { get; set; }

        /// <summary>
        /// buySale 0 writes the buy side and any other value writes the sale side; each detail of
        /// prc becomes one daily row keyed by PacketId, StayDay and side.
        /// </summary>
        public void CreatePriceDetail(PriceList prc, short buySale)
        {
            // The list total goes to BuyAmount for buySale 0 and to Amount otherwise.
            if (buySale == 0) oReservationDetail.BuyAmount = prc.Price;
            else oReservationDetail.Amount = prc.Price;
            //Kontrol amaçlı fiyat listesinde olmayan konaklamaları delete state'e getirmek için
            oReservationDetail.ResDailyDetails.Where(r => !prc.Detail.Any(s => s.PacketId == r.PacketId) && r.BuySale == buySale && r.ContractId == prc.RecId).ToList().ForEach(r => r.State = State.Deleted);
            // Both passes only touch rows of this side whose ContractId equals prc.RecId; this one
            // also flags a row whose packet exists in the list but with a different contract or
            // stay day.
            oReservationDetail.ResDailyDetails.Where(r => !prc.Detail.Any(s => s.PacketId == r.PacketId && s.ContractId == r.ContractId && s.StayDay == r.StayDay) && r.BuySale == buySale && r.ContractId == prc.RecId).ToList().ForEach(r => r.State = State.Deleted);
            // Flagged rows that were never saved (RecId 0) are dropped outright, while saved rows
            // stay in the list with the Deleted state.
            oReservationDetail.ResDailyDetails.RemoveAll(r => r.State == State.Deleted && r.RecId == 0);
            foreach (var pr in prc.Detail)
            {
                // Finds an existing non-deleted row for this packet, stay day and side; ContractId
                // plays no part in this match.
                var packet = oReservationDetail.ResDailyDetails.FirstOrDefault(r => r.PacketId == pr.PacketId && r.StayDay == pr.StayDay && r.State != State.Deleted && r.BuySale == buySale);
                if (packet != null)
                {
                    // Locates that row's position so it is updated in place rather than replaced.
                    var i = oReservationDetail.ResDailyDetails.FindIndex(r => r.RecId == packet.RecId && r.StayDay == packet.StayDay && r.PacketId == packet.PacketId && r.BuySale == packet.BuySale);
                    if (i > -1)
                    {

                        // Any detail with a positive Guaranty overwrites the detail's Guaranty, so
                        // the last such detail in prc.Detail wins.
                        if (pr.Guaranty > 0)
                            oReservationDetail.Guaranty = (byte?)pr.Guaranty;
                        {
                            oReservationDetail.ResDailyDetails[i].Amount = pr.Amount;
                            oReservationDetail.ResDailyDetails[i].Rate = pr.Rate;
                            oReservationDetail.ResDailyDetails[i].Extra = pr.Extra;
                            oReservationDetail.ResDailyDetails[i].StayDate = pr.StayDate;
                            oReservationDetail.ResDailyDetails[i].StayDay = pr.StayDay;
                            oReservationDetail.ResDailyDetails[i].LoacalAmount = pr.LocalAmount;
                            oReservationDetail.ResDailyDetails[i].CurrencyId = pr.CurrencyId;
                            // A row already saved (RecId above 0) becomes Updated and an unsaved
                            // one stays New.
                            oReservationDetail.ResDailyDetails[i].State = oReservationDetail.ResDailyDetails[i].RecId > 0 ? State.Updated : State.New;
                            oReservationDetail.ResDailyDetails[i].BuySale = buySale;
                            oReservationDetail.ResDailyDetails[i].PacketType = pr.PacketType;
                            // Only packets with PacketType below 1 keep a basic room price:
                            // PacketType 0 with BasicPrice 50 stores 50, while PacketType 2 stores
                            // 0.
                            oReservationDetail.ResDailyDetails[i].BasicRoomPrice = pr.PacketType < 1 ? pr.BasicPrice : 0;
                        }
                    }
                }
                else
                {
                    if (pr.Guaranty > 0)
                    {
                        oReservationDetail.Guaranty = (byte?)pr.Guaranty;
                    }
                    // New rows start with RecId 0 and point at the current detail's RecId;
                    // BoardCostId and ContractId are written only here, not when an existing row
                    // is updated.
                    packet = new ResDailyDetail();
                    packet.PacketId = pr.PacketId;
                    packet.RecId = 0;
                    packet.ResDetailId = oReservationDetail.RecId;
                    packet.Rate = pr.Rate;
                    packet.BoardCostId = pr.BoardCostId;
                    packet.State = State.New;
                    packet.StayDate = pr.StayDate;
                    packet.StayDay = pr.StayDay;
                    packet.LoacalAmount = pr.LocalAmount;
                    packet.CurrencyId = pr.CurrencyId;
                    packet.ContractId = pr.ContractId;
                    packet.Amount = pr.Amount;
                    packet.PacketType = pr.PacketType;
                    packet.Extra = pr.Extra;
                    packet.BuySale = buySale;
                    packet.BasicRoomPrice = pr.PacketType < 1 ? pr.BasicPrice : 0;
                    oReservationDetail.ResDailyDetails.Add(packet);
                }
            }

        }

        private void ReservationDetailEdit_Load(object sender, EventArgs e)
        {
            // Hands the form Name and the customer grid to loadGrid before the data source is
            // bound.
            BelteTixMain.loadGrid(this.Name, grdCustomer);
            xtraTabControl1.SelectedTabPage = xtraTabPage3;
            xtraTabControl1.SelectedTabPage = xtraTabPage2;
            if (IsProductCard)
            {
                barButtonItem7.Visibility = BarItemVisibility.Never;
                // IsProduct is set before the binding below, so bound controls receive the product
                // flag.
                oReservationDetail.IsProduct = true;
            }
            ReservationBindingSource.DataSource = oReservationDetail;
            ilkAcilis = false;

            // For an existing detail the caption gains the remark of the first contract room with
            // an empty ChildInfo and the detail's RoomTypeId; with no match the caption ends in ".
            // Oda: " with nothing after it.
            if (islem != islemTipi.Yeni)
            {
                if (CntRoom != null && CntRoom.Any())
                    this.Text += ". Oda: " + CntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == oReservationDetail.RoomTypeId).Select(r => r.RoomRemark).FirstOrDefault();
            }

            srcBoard.Refresh();
        }

        private void hotelSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {

            // Runs only once a hotel is chosen and both date editors hold a value other than
            // DateTime's default of 1/1/0001.
            if (!string.IsNullOrEmpty(hotelSearchLookUpEdit.EditValue + "") && !dtSaleDate.DateTime.Equals(new DateTime(1, 1, 1)) && !dtBuySaleDate.DateTime.Equals(new DateTime(1, 1, 1)))
            {
                oReservationDetail.HotelId = (int)hotelSearchLookUpEdit.EditValue;
                // With ilkAcilis false, the hotel choice resets the detail's defaults; with it
                // true, only HotelId is stored before the contract lookup.
                if (!ilkAcilis)
                {
                    Hotel oHotel = BelteTixMain.hotelList.Where(r => r.RecId == oReservationDetail.HotelId).FirstOrDefault();
                    // Only a new detail inherits the hotel's confirmation, and only when the
                    // hotel's Confirme is non-zero, stamped with today's date.
                    if (islem == islemTipi.Yeni)
                    {
                        if (oHotel != null)
                        {
                            if (oHotel.Confirme.GetValueOrDefault() != 0)
                            {
                                oReservationDetail.HtConfirme = oHotel.Confirme;
                                oReservationDetail.HtConfirmeDate = DateTime.Today;
                            }
                        }
                    }
                    // Quata becomes null when the hotel is not found in hotelList.
                    oReservationDetail.Quata = oHotel?.QuotaType;
                    // Both the sale date and the buy-sale date are reset to now whenever the hotel
                    // changes.
                    oReservationDetail.SaleDate = DateTime.Now;
                    oReservationDetail.BuySaleDate = DateTime.Now;
                    // The buy and sale hotels follow the selected hotel, and both operators take
                    // oRes.OperatorId; each value is written to its editor and to the model.
                    srcBuyHotel.EditValue = (int)hotelSearchLookUpEdit.EditValue;
                    oReservationDetail.BuyHotelId = (int)hotelSearchLookUpEdit.EditValue;
                    srcSaleHotel.EditValue = (int)hotelSearchLookUpEdit.EditValue;
                    oReservationDetail.SaleHotelId = (int)hotelSearchLookUpEdit.EditValue;
                    operatorSearchLookUpEdit.EditValue = oRes.OperatorId;
                    oReservationDetail.BuyOperatorId = oRes.OperatorId;
                    searchLookUpEdit6.EditValue = oRes.OperatorId;
                    oReservationDetail.SaleOperatorId = oRes.OperatorId;
                }
                // Pushes pending editor values into oReservationDetail before the contract lookup
                // reads them.
                ReservationBindingSource.EndEdit();
                // Passes the stay dates, the hotel, the buy-sale date and the quota type, with a
                // null Quata sent as 1.
                GetContractList(dtStyBeg.DateTime, dtStyEnd.DateTime, (int)hotelSearchLookUpEdit.EditValue, dtBuySaleDate.DateTime, 0, (byte)(oReservationDetail.Quata ?? 1), false);
            }
        }
    }
}
