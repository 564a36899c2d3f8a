/*
 * Keeps the guest checkboxes of a reservation detail in step with its adult, child, infant and
 * room counts. Editing the child or room spinner recomputes the total guest count and the
 * per-category totals, which are per-room counts times rooms. It then calls CheckCustomer, which
 * checks or unchecks guests in Custom so each title group matches its total, and copies transfer
 * details onto newly checked guests. Choosing a room type narrows the adult-type lists to the
 * adult counts configured for that type and sets xy, which the room spinner handler needs before
 * it acts. While ilkAcilis is true, these handlers leave the buy-side list and the detail's child
 * values alone.
 */
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraMap;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using BelteTix.Data;
using BelteTix.Samo.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : XtraForm
    {
        /// <summary>
        /// Balances the checked guests of one category against a required count: type 0 is adults
        /// (Mr or Mrs), 1 is children (Chd), 2 is infants (Inf), and 3 is all three in turn.
        /// </summary>
        void CheckCustomer(short adult, short child, short baby, short roomNumber, int type)
        {
            int say = 0;
            short m = 0;
            List<PCustomer> SelectList = new List<PCustomer>();
            List<PCustomer> NewSelect = new List<PCustomer>();
            List<PCustomer> Liste = new List<PCustomer>();
            // Type 3 recurses once per category. None of the following branches then match, so
            // Liste stays empty and only the grid refresh runs here.
            if (type == 3)
            {
                CheckCustomer(adult, child, baby, roomNumber, 0);
                CheckCustomer(adult, child, baby, roomNumber, 1);
                CheckCustomer(adult, child, baby, roomNumber, 2);
            }
            if (type == 0)
            {
                // Eligible guests have the category's title and no non-deleted link to another
                // non-deleted detail of this reservation whose stay covers this detail's check-in.
                // Covering means checking in on or before that day and out after it. Details of
                // ReservationType 3, and this detail itself, do not block. A guest in another room
                // from day 10 to day 14 is excluded for a detail starting on day 12, but not for
                // one starting on day 14.
                m = adult; Liste = Custom.Where(r => (r.Titler == "Mr" || r.Titler == "Mrs") && !oRes.ReservationDetails.Where(rs => rs.ReservationDetailCustomers.Where(ry => ry.State != State.Deleted && ry.Customer == r.customer).Any() && rs.CheckinDate <= oReservationDetail.CheckinDate && rs.CheckOutDate > oReservationDetail.CheckinDate && rs.RecId != oReservationDetail.RecId && rs.State != State.Deleted && (int?)rs.ReservationType != 3).OrderBy(rs => rs.OrderNumber).Any()).ToList();
            }
            if (type == 1)
            {
                m = child; Liste = Custom.Where(r => r.Titler == "Chd" && !oRes.ReservationDetails.Where(rs => rs.ReservationDetailCustomers.Where(ry => ry.State != State.Deleted && ry.Customer == r.customer).Any() && rs.CheckinDate <= oReservationDetail.CheckinDate && rs.CheckOutDate > oReservationDetail.CheckinDate && rs.RecId != oReservationDetail.RecId && rs.State != State.Deleted && (int?)rs.ReservationType != 3).OrderBy(rs => rs.OrderNumber).Any()).ToList();
            }
            if (type == 2)
            {
                m = baby; Liste = Custom.Where(r => r.Titler == "Inf" && !oRes.ReservationDetails.Where(rs => rs.ReservationDetailCustomers.Where(ry => ry.State != State.Deleted && ry.Customer == r.customer).Any() && rs.CheckinDate <= oReservationDetail.CheckinDate && rs.CheckOutDate > oReservationDetail.CheckinDate && rs.RecId != oReservationDetail.RecId && rs.State != State.Deleted && (int?)rs.ReservationType != 3).OrderBy(rs => rs.OrderNumber).Any()).ToList();
            }

            // Nothing changes when no guest is eligible or fewer are eligible than required; the
            // grid is only refreshed.
            if (Liste.Count > 0 && Liste.Count >= m)
            {
                SelectList = Liste.Where(r => r.check).ToList();
                // Checked guests outside the eligible list also take up places, as long as their
                // title appears among the eligible guests.
                int SelectList2 = Custom.Where(r => !Liste.Where(rs => rs.customer == r.customer).Any() && r.check && Liste.Where(rs => rs.Titler == r.Titler).Any()).Count();
                say = SelectList.Count + SelectList2;
                // Example: m = 2, with five eligible guests, one of them checked, and no other
                // checked guest of that title. This gives say = 1, so one more guest is checked.
                if (say <= m)
                {
                    // Liste holds at least m guests, and at most say of them are checked, so at
                    // least m - say unchecked ones exist. They are taken in list order.
                    NewSelect = Liste.Where(r => !r.check).ToList();
                    for (int i = 0; i < m - say; i++)
                    {
                        NewSelect[i].check = true;
                        // The guest's most recent usage record decides where the transfer details
                        // come from.
                        BelteTix.Data.ReservationDetailCustomer OReservationDetailCus = usedCustomerList.Where(rs => rs.Customer == NewSelect[i].customer).LastOrDefault();

                        if (OReservationDetailCus != null)
                        {
                            // If that record had a target hotel or no target transfer, the source
                            // leg is cleared and the target leg is taken from the
                            // reservation-level customer entry. Otherwise both legs are copied
                            // from the earlier record.
                            if (OReservationDetailCus.TrgHotelId > 0 || OReservationDetailCus.TrgTransfer == 0)
                            {
                                NewSelect[i].SrcTransfer = 0;
                                NewSelect[i].SrcRegionId = 0;
                                NewSelect[i].SrcHotelId = 0;
                                NewSelect[i].SrcFlightId = 0;
                                var _Customer = oRes.ReservationCustomers.Where(r => r.Customer == NewSelect[i].customer).FirstOrDefault();
                                if (_Customer != null)
                                {
                                    NewSelect[i].SrcTransferType = _Customer.SrcTransferType ?? 0;
                                    // Transfer dates are not copied but set from this detail's
                                    // stay: arrival on check-in, departure on check-out.
                                    NewSelect[i].SrcTransferDate = oReservationDetail.CheckinDate;
                                    NewSelect[i].TrgTransfer = _Customer.TrgTransfer ?? 0;
                                    NewSelect[i].TrgRegionId = _Customer.TrgRegionId ?? 0;
                                    NewSelect[i].TrgHotelId = _Customer.TrgHotelId ?? 0;
                                    NewSelect[i].TrgFlightId = _Customer.TrgFlightId ?? 0;
                                    NewSelect[i].TrgTransferType = _Customer.TrgTransferType ?? 0;
                                    NewSelect[i].TrgTransferDate = oReservationDetail.CheckOutDate;
                                }
                            }
                            else
                            {
                                NewSelect[i].SrcTransfer = OReservationDetailCus.SrcTransfer ?? 0;
                                NewSelect[i].SrcRegionId = OReservationDetailCus.SrcRegionId ?? 0;
                                NewSelect[i].SrcHotelId = OReservationDetailCus.SrcHotelId ?? 0;
                                NewSelect[i].SrcFlightId = OReservationDetailCus.SrcFlightId ?? 0;
                                NewSelect[i].SrcTransferDate = oReservationDetail.CheckinDate;
                                NewSelect[i].SrcTransferType = OReservationDetailCus.SrcTransferType ?? 0;
                                NewSelect[i].TrgTransfer = OReservationDetailCus.TrgTransfer ?? 0;
                                NewSelect[i].TrgRegionId = OReservationDetailCus.TrgRegionId ?? 0;
                                NewSelect[i].TrgHotelId = OReservationDetailCus.TrgHotelId ?? 0;
                                NewSelect[i].TrgFlightId = OReservationDetailCus.TrgFlightId ?? 0;
                                NewSelect[i].TrgTransferType = OReservationDetailCus.TrgTransferType ?? 0;
                                NewSelect[i].TrgTransferDate = oReservationDetail.CheckOutDate;
                            }
                        }
                        else
                        {
                            // With no earlier usage record, both legs come from the
                            // reservation-level customer entry; if that entry does not exist, the
                            // guest's transfer fields stay as they were.
                            var _Customer = oRes.ReservationCustomers.Where(r => r.Customer == NewSelect[i].customer).FirstOrDefault();
                            if (_Customer != null)
                            {
                                NewSelect[i].SrcTransfer = _Customer.SrcTransfer ?? 0;
                                NewSelect[i].SrcRegionId = _Customer.SrcRegionId ?? 0;
                                NewSelect[i].SrcHotelId = _Customer.SrcHotelId ?? 0;
                                NewSelect[i].SrcFlightId = _Customer.SrcFlightId ?? 0;
                                NewSelect[i].SrcTransferDate = oReservationDetail.CheckinDate;
                                NewSelect[i].SrcTransferType = _Customer.SrcTransferType ?? 0;
                                NewSelect[i].TrgTransfer = _Customer.TrgTransfer ?? 0;
                                NewSelect[i].TrgRegionId = _Customer.TrgRegionId ?? 0;
                                NewSelect[i].TrgHotelId = _Customer.TrgHotelId ?? 0;
                                NewSelect[i].TrgFlightId = _Customer.TrgFlightId ?? 0;
                                NewSelect[i].TrgTransferDate = oReservationDetail.CheckOutDate;
                                NewSelect[i].TrgTransferType = _Customer.TrgTransferType ?? 0;
                            }
                        }
                    }
                }
                else
                {
                    // When too many guests are checked, the last say - m entries of SelectList are
                    // unchecked; for example, m = 1 with three checked eligible guests clears the
                    // last two. Guests counted through SelectList2 are not unchecked here, so any
                    // excess they cause remains.
                    if (SelectList.Any())
                    {
                        for (int i = 0; i < say - m && i < SelectList.Count; i++) SelectList[SelectList.Count - 1 - i].check = false;

                    }
                }
            }
            // Redraws the guest grid so the changed check flags show.
            grdCustomer.RefreshDataSource();
        }

        private void lookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(lkpRoom.EditValue)))
            {
                // idler gathers the adult counts of the room configurations without child info for
                // the chosen hotel room type. RoomId is the room type of the first such
                // configuration, or 0 when there is none.
                var idler = CntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == (int)lkpRoom.EditValue).Select(r => r.Adult).ToList();
                oReservationDetail.RoomTypeId = (int)lkpRoom.EditValue;
                var RoomId = CntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == (int)lkpRoom.EditValue).Select(r => r.RoomTypeId).FirstOrDefault();
                // Commits the pending edit so the new RoomTypeId reaches the bound source.
                ReservationBindingSource.EndEdit();
                if (idler.Count > 0)
                {
                    if (RoomId > 0)
                    {
                        var Odsa = BelteTixMain.RoomTypeList.Where(r => r.RecId == RoomId).FirstOrDefault();
                        // StdFam 0 selects the standard adult-type list and any other value the
                        // family list. Both are filtered to the adult counts in idler, and the
                        // buy-side list is rebuilt only when ilkAcilis is false.
                        if (Odsa.StdFam == 0)
                        {
                            adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                            if (!ilkAcilis)
                            {
                                BuyAdoultSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                            }
                        }
                        else
                        {
                            adultTypeBindingSource.DataSource = BelteTixMain.FamAdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                            if (!ilkAcilis)
                            {
                                BuyAdoultSource.DataSource = BelteTixMain.FamAdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                            }
                        }
                    }
                    // Set once the chosen room type has configurations; this enables the room
                    // spinner handler.
                    xy = true;

                }
            }
        }

        private void lookUpEdit1_Leave(object sender, EventArgs e)
        {
        }
        private void spChild_EditValueChanged(object sender, EventArgs e)
        {
            if (spChild.EditValue != null)
            {
                // Total guests = (adults + children + infants) × rooms; for example, 2 adults, 1
                // child and 0 infants in 2 rooms give 6. This total uses the detail's RoomNumber,
                // while the category totals below use the room spinner value.
                int Gecici = ((oReservationDetail.Adult ?? 0) + Convert.ToInt32(spChild.EditValue.ToString()) + (oReservationDetail.Baby ?? 0)) * (oReservationDetail.RoomNumber ?? 0);
                spinEdit1.EditValue = Gecici.ToString();
                // Convert.ToInt16 throws an OverflowException if a product exceeds 32767.
                short adultcount = Convert.ToInt16((oReservationDetail.Adult ?? 0) * Convert.ToInt16(spRoom.EditValue.ToString()));
                short childcount = Convert.ToInt16(Convert.ToInt16(spChild.EditValue.ToString()) * Convert.ToInt16(spRoom.EditValue.ToString()));
                short babycount = Convert.ToInt16((oReservationDetail.Baby ?? 0) * Convert.ToInt16(spRoom.EditValue.ToString()));

                if (!ilkAcilis)
                {
                    // The child value goes to the detail and to its buy and sale copies only when
                    // ilkAcilis is false.
                    oReservationDetail.Child = Convert.ToInt16(spChild.EditValue.ToString());
                    oReservationDetail.BuyChild = Convert.ToInt16(spChild.EditValue.ToString());
                    oReservationDetail.SaleChild = Convert.ToInt16(spChild.EditValue.ToString());
                }
                // Only the child category is rebalanced, since only the child count changed.
                CheckCustomer(adultcount, childcount, babycount, (oReservationDetail.RoomNumber ?? 0), 1);
            }
        }

        private void spChild_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void spChild_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void spRoom_EditValueChanged(object sender, EventArgs e)
        {


            // Ignored until a room type with configurations has set xy.
            if (spRoom.EditValue != null && xy)
            {
                // Same total as in the child handler, but multiplied by the new room value; for
                // example, 2 + 1 + 0 guests in 3 rooms give 9.
                int Gecici = (Convert.ToInt32(oReservationDetail.Adult ?? 0) + Convert.ToInt32(oReservationDetail.Child ?? 0) + Convert.ToInt32(oReservationDetail.Baby ?? 0)) * Convert.ToInt32(spRoom.EditValue.ToString());

                spinEdit1.EditValue = Gecici.ToString();
                short adultcount = Convert.ToInt16((oReservationDetail.Adult ?? 0) * Convert.ToInt16(spRoom.EditValue.ToString()));
                short childcount = Convert.ToInt16((oReservationDetail.Child ?? 0) * Convert.ToInt16(spRoom.EditValue.ToString()));
                short babycount = Convert.ToInt16((oReservationDetail.Baby ?? 0) * Convert.ToInt16(spRoom.EditValue.ToString()));

                // A room change alters every category total, so type 3 rebalances adults, children
                // and infants.
                CheckCustomer(adultcount, childcount, babycount, (oReservationDetail.RoomNumber ?? 0), 3);
            }

        }
    }
}
