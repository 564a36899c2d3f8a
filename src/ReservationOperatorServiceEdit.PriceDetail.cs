/*
 * Merges a price list into the reservation detail's daily price rows for either the buy or the
 * sale side, and handles form load and hotel selection. CreatePriceDetail sets the header amount,
 * marks stale daily rows of that side and contract as deleted, drops deleted rows that were never
 * saved, then updates or appends one row per price list detail. On load, ilkAcilis is true while
 * the binding source is attached, so a hotel change raised then skips setting defaults. The hotel
 * handler stores the hotel, fills confirmation and quota defaults, then loads contracts through
 * GetContractList.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// A buySale of 0 writes the buy side (BuyAmount), any other value the sale side (Amount);
        /// daily rows carry the same value in BuySale.
        /// </summary>
        public void CreatePriceDetail(PriceList prc, short buySale)
        {
            if (buySale == 0)
                oReservationDetail.BuyAmount = prc.Price;
            else
                oReservationDetail.Amount = prc.Price;

            ////Önce doldurulmuþ fazlalýklarý töfe atalým din 
            oReservationDetail.ResDailyDetails.Where(r => !prc.Detail.Any(s => s.PacketId == r.PacketId) && r.BuySale == buySale && r.ContractId == prc.RecId).ToList().ForEach(r => r.State = State.Deleted);
            // Stricter than the pass above: a row survives only if a detail has the same packet,
            // contract and stay day. For example, a row for packet 5, day 3 is marked deleted when
            // the price list has packet 5 only for days 1 and 2. Rows of other contracts are left
            // alone.
            oReservationDetail.ResDailyDetails.Where(r => !prc.Detail.Any(s => s.PacketId == r.PacketId && s.ContractId == r.ContractId && s.StayDay == r.StayDay) && r.BuySale == buySale && r.ContractId == prc.RecId).ToList().ForEach(r => r.State = State.Deleted);
            // Unsaved rows (RecId 0) are removed outright; saved rows stay in the list as Deleted
            // so the deletion can be persisted.
            oReservationDetail.ResDailyDetails.RemoveAll(r => r.State == State.Deleted && r.RecId == 0);
            foreach (PriceListDetail pr in prc.Detail)
            {
                // Deleted rows are skipped so a stale row is not revived; the match ignores
                // ContractId.
                var packet = oReservationDetail.ResDailyDetails.FirstOrDefault(r => r.PacketId == pr.PacketId && r.StayDay == pr.StayDay && r.State != State.Deleted && r.BuySale == buySale);
                if (packet != null)
                {




                    // Unsaved rows all share RecId 0, so the key fields are also compared to find
                    // the row's position.
                    int index = oReservationDetail.ResDailyDetails.FindIndex(r => r.RecId == packet.RecId && r.StayDay == packet.StayDay && r.PacketId == packet.PacketId && r.BuySale == packet.BuySale);
                    if (index > -1)
                    {
                        // Only a nonzero guaranty overwrites the header, so the last nonzero
                        // detail in the loop wins.
                        if ((byte)pr.Guaranty > 0)
                        {
                            oReservationDetail.Guaranty = (byte)pr.Guaranty;
                        }
                        oReservationDetail.ResDailyDetails[index].Amount = pr.Amount;
                        oReservationDetail.ResDailyDetails[index].Rate = pr.Rate;
                        oReservationDetail.ResDailyDetails[index].Extra = pr.Extra;
                        oReservationDetail.ResDailyDetails[index].StayDate = pr.StayDate;
                        oReservationDetail.ResDailyDetails[index].StayDay = pr.StayDay;
                        oReservationDetail.ResDailyDetails[index].LoacalAmount = pr.LocalAmount;
                        oReservationDetail.ResDailyDetails[index].CurrencyId = pr.CurrencyId;
                        // A row with RecId 0 or less has not been stored yet and must stay Added.
                        oReservationDetail.ResDailyDetails[index].State = oReservationDetail.ResDailyDetails[index].RecId <= 0 ? State.Added : State.Modified;
                        oReservationDetail.ResDailyDetails[index].BuySale = (short)buySale;
                        oReservationDetail.ResDailyDetails[index].PacketType = pr.PacketType;
                        // BasicRoomPrice is kept only for PacketType below 1; other packet types
                        // get 0.
                        oReservationDetail.ResDailyDetails[index].BasicRoomPrice = pr.PacketType < 1 ? pr.BasicPrice : 0;
                    }
                }
                else
                {

                    if ((byte)pr.Guaranty > 0)
                    {
                        oReservationDetail.Guaranty = (byte)pr.Guaranty;
                    }
                    packet = new ResDailyDetail();
                    packet.PacketId = pr.PacketId;
                    packet.RecId = 0;
                    // Unlike the update branch, ContractId and BoardCostId are set only on new
                    // rows.
                    packet.ResDetailId = oReservationDetail.RecId;
                    packet.Rate = pr.Rate;
                    packet.BoardCostId = pr.BoardCostId;
                    packet.State = State.Added;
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
            BelteTixMain.loadDock(Name, dockManager1);
            BelteTixMain.loadGrid(Name, grdCustomer);
            ilkAcilis = true;
            ReservationBindingSource.DataSource = oReservationDetail;
            ilkAcilis = false;

            if (islem != islemTipi.Yeni)
            {
                // Appends the remark of the first room with empty ChildInfo and the detail's room
                // type; if none matches, only the prefix is added.
                if (CntRoom !=null && CntRoom.Any())
                { this.Text += ". Oda: " + CntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == oReservationDetail.RoomTypeId).Select(r => r.RoomRemark).FirstOrDefault(); }
            }
            srcBoard.Refresh();
        }
        private void hotelSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Acts only when a hotel is selected and the buy/sale date is not the default DateTime
            // value.
            if (!String.IsNullOrEmpty((hotelSearchLookUpEdit.EditValue ?? "").ToString()) && dtBuySaleDate.DateTime != new DateTime(1, 1, 1))
            {
                oReservationDetail.HotelId = (int)hotelSearchLookUpEdit.EditValue;
                if (!ilkAcilis)
                {
                    Hotel otel = BelteTixMain.hotelList.Where(r => r.RecId == oReservationDetail.HotelId).FirstOrDefault();
                    if (islem == islemTipi.Yeni)
                    {
                        if (otel != null)
                        {
                            // A null or zero Confirme leaves the confirmation fields unchanged.
                            if ((otel.Confirme ?? 0) != 0)
                            {
                                oReservationDetail.HtConfirme = otel.Confirme ?? 0;
                                oReservationDetail.HtConfirmeDate = DateTime.Today;
                            }
                        }
                    }
                    if (otel != null)
                        oReservationDetail.Quata = otel.QuotaType;
                    oReservationDetail.SaleDate = DateTime.Now;
                    oReservationDetail.BuySaleDate = DateTime.Now;
                }
                // Commits pending bound edits before contracts are loaded from the detail's
                // values.
                ReservationBindingSource.EndEdit();
                // A missing quota type is passed as 1.
                GetContractList(dtStyBeg.DateTime, dtStyEnd.DateTime, (int)hotelSearchLookUpEdit.EditValue, dtBuySaleDate.DateTime, 0, oReservationDetail.Quata.GetValueOrDefault(1), false);
            }
        }
    }
}
