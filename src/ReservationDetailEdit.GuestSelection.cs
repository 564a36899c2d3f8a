/*
 * Keeps the form's guest checklist in step with the room and occupancy editors of a reservation
 * detail. Choosing a room type in lkpRoom narrows the adult-count choices and sets the xy flag,
 * and only after that do room-count changes take effect. Changing the child count or the room
 * count recomputes the total head count and the per-category totals, then calls CheckCustomer.
 * CheckCustomer ticks or unticks guests in Custom so that the ticked count per category meets the
 * requested total, copies transfer details onto newly ticked guests, and refreshes grdCustomer.
 * While ilkAcilis is set, the handlers do not push values into the buy, sale and child fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;

namespace BelteTix {
    public partial class ReservationDetailEdit : DevExpress.XtraEditors.XtraForm {

        #region GraiCheck
        /// <summary>
        /// type picks the guest category: 0 is adults (Mr or Mrs), 1 is children (Chd), 2 is
        /// infants (Inf), and 3 runs all three in turn. The matching count is the target number of
        /// ticked guests.
        /// </summary>
        private void CheckCustomer(Int16 adult, Int16 child, Int16 baby, Int16 roomNumber, int type) {
            int CountSelec = 0;
            Int16 CountPass = 0;
            List<PCustomer> SelectCustomer = new List<PCustomer>();
            List<PCustomer> NewSelect = new List<PCustomer>();
            List<PCustomer> Liste = new List<PCustomer>();

            // For 3 the method recurses once per category. Liste then stays empty, so the block
            // below is skipped and only the grid refresh runs.
            if (type == 3) {
                CheckCustomer(adult, child, baby, roomNumber, 0);
                CheckCustomer(adult, child, baby, roomNumber, 1);
                CheckCustomer(adult, child, baby, roomNumber, 2);
            }

            if (type == 0) {
                CountPass = adult;
                // Candidates are adult-titled guests not linked through a non-deleted entry to
                // another non-deleted detail of this reservation whose stay covers this detail's
                // check-in (CheckinDate <= check-in < CheckOutDate). Details with ReservationType
                // 3 do not count as occupying. The OrderBy does not change the Any result.
                Liste = Custom.Where(r => (r.Titler == "Mr" || r.Titler == "Mrs") && !oRes.ReservationDetails.Where(rs => rs.ReservationDetailCustomers.Any(ry => ry.State != State.Deleted && ry.Customer == r.customer) && rs.CheckinDate <= oReservationDetail.CheckinDate && rs.CheckOutDate > oReservationDetail.CheckinDate && rs.RecId != oReservationDetail.RecId && rs.State != State.Deleted && rs.ReservationType != 3).OrderBy(rs => rs.OrderNumber).Any()).ToList();
            }

            if (type == 1) {
                CountPass = child;
                // Uses the same availability filter as for adults, applied to Chd guests.
                Liste = Custom.Where(r => r.Titler == "Chd" && !oRes.ReservationDetails.Where(rs => rs.ReservationDetailCustomers.Any(ry => ry.State != State.Deleted && ry.Customer == r.customer) && rs.CheckinDate <= oReservationDetail.CheckinDate && rs.CheckOutDate > oReservationDetail.CheckinDate && rs.RecId != oReservationDetail.RecId && rs.State != State.Deleted && rs.ReservationType != 3).OrderBy(rs => rs.OrderNumber).Any()).ToList();
            }

            if (type == 2) {
                CountPass = baby;
                // Uses the same availability filter, applied to Inf guests.
                Liste = Custom.Where(r => r.Titler == "Inf" && !oRes.ReservationDetails.Where(rs => rs.ReservationDetailCustomers.Any(ry => ry.State != State.Deleted && ry.Customer == r.customer) && rs.CheckinDate <= oReservationDetail.CheckinDate && rs.CheckOutDate > oReservationDetail.CheckinDate && rs.RecId != oReservationDetail.RecId && rs.State != State.Deleted && rs.ReservationType != 3).OrderBy(rs => rs.OrderNumber).Any()).ToList();
            }

            // Nothing is ticked or unticked when no guest is free or when fewer are free than
            // required. For example, 3 children requested with 2 free leaves the ticks as they
            // are.
            if (Liste.Count > 0 && Liste.Count >= CountPass) {
                SelectCustomer = Liste.Where(r => r.check).ToList();
                // Counts ticked guests whose title appears in Liste but who are outside it,
                // meaning they are busy in an overlapping detail, so they still use up the quota.
                int CountSelect = Custom.Where(r => !Liste.Where(rs => rs.customer == r.customer).Any() && r.check && Liste.Where(rs => rs.Titler == r.Titler).Any()).Count();
                CountSelec = SelectCustomer.Count + CountSelect;
                // At or under quota, unticked free guests are ticked in list order. NewSelect
                // holds Liste.Count minus SelectCustomer.Count entries. Because Liste.Count >=
                // CountPass and CountSelec >= SelectCustomer.Count, the loop stays inside it.
                // Example: CountPass 3, 1 ticked and 5 free gives 2 more ticks.
                if (CountSelec <= CountPass) {

                    NewSelect = Liste.Where(r => !r.check).ToList();
                    for (int i = 0; i < CountPass - CountSelec; i++) {
                        NewSelect[i].check = true;
                        // The guest's latest entry in usedCustomerList seeds the transfer fields.
                        var RDC = usedCustomerList.Where(rs => rs.Customer == NewSelect[i].customer).LastOrDefault();


                        if (RDC != null) {

                            // When that entry has a target hotel or no target transfer, the source
                            // fields are cleared and the rest comes from the reservation-level
                            // customer record. Otherwise the entry is copied whole. Dates follow
                            // this detail's check-in and check-out.
                            if (RDC.TrgHotelId > 0 || RDC.TrgTransfer == 0) {

                                NewSelect[i].SrcTransfer = 0;
                                NewSelect[i].SrcRegionId = 0;
                                NewSelect[i].SrcHotelId = 0;
                                NewSelect[i].SrcFlightId = 0;

                                // If the guest has no reservation-level record, only the four
                                // cleared source fields change.
                                var res = oRes.ReservationCustomers.Where(r => r.Customer == NewSelect[i].customer).FirstOrDefault();

                                if (res != null) {
                                    NewSelect[i].SrcTransferType = res.SrcTransferType ?? 0;
                                    NewSelect[i].SrcTransferDate = oReservationDetail.CheckinDate;
                                    NewSelect[i].TrgTransfer = res.TrgTransfer ?? 0;
                                    NewSelect[i].TrgRegionId = res.TrgRegionId ?? 0;
                                    NewSelect[i].TrgHotelId = res.TrgHotelId ?? 0;
                                    NewSelect[i].TrgFlightId = res.TrgFlightId ?? 0;
                                    NewSelect[i].TrgTransferType = res.TrgTransferType ?? 0;
                                    NewSelect[i].TrgTransferDate = oReservationDetail.CheckOutDate;
                                }
                            } else {
                                NewSelect[i].SrcTransfer = RDC.SrcTransfer ?? 0;
                                NewSelect[i].SrcRegionId = RDC.SrcRegionId ?? 0;
                                NewSelect[i].SrcHotelId = RDC.SrcHotelId ?? 0;
                                NewSelect[i].SrcFlightId = RDC.SrcFlightId ?? 0;
                                NewSelect[i].SrcTransferDate = oReservationDetail.CheckinDate;
                                NewSelect[i].SrcTransferType = RDC.SrcTransferType ?? 0;
                                NewSelect[i].TrgTransfer = RDC.TrgTransfer ?? 0;
                                NewSelect[i].TrgRegionId = RDC.TrgRegionId ?? 0;
                                NewSelect[i].TrgHotelId = RDC.TrgHotelId ?? 0;
                                NewSelect[i].TrgFlightId = RDC.TrgFlightId ?? 0;
                                NewSelect[i].TrgTransferType = RDC.TrgTransferType ?? 0;
                                NewSelect[i].TrgTransferDate = oReservationDetail.CheckOutDate;
                            }
                        } else {
                            // With no earlier entry, every transfer field comes from the
                            // reservation-level record, or stays unchanged if there is none.
                            var res = oRes.ReservationCustomers.Where(r => r.Customer == NewSelect[i].customer).FirstOrDefault();

                            if (res != null) {
                                NewSelect[i].SrcTransfer = res.SrcTransfer ?? 0;
                                NewSelect[i].SrcRegionId = res.SrcRegionId ?? 0;
                                NewSelect[i].SrcHotelId = res.SrcHotelId ?? 0;
                                NewSelect[i].SrcFlightId = res.SrcFlightId ?? 0;
                                NewSelect[i].SrcTransferDate = oReservationDetail.CheckinDate;
                                NewSelect[i].SrcTransferType = res.SrcTransferType ?? 0;
                                NewSelect[i].TrgTransfer = res.TrgTransfer ?? 0;
                                NewSelect[i].TrgRegionId = res.TrgRegionId ?? 0;
                                NewSelect[i].TrgHotelId = res.TrgHotelId ?? 0;
                                NewSelect[i].TrgFlightId = res.TrgFlightId ?? 0;
                                NewSelect[i].TrgTransferDate = oReservationDetail.CheckOutDate;
                                NewSelect[i].TrgTransferType = res.TrgTransferType ?? 0;
                            }
                        }
                    }


                } else {
                    // Over quota, guests are unticked from the end of the free ticked list: at
                    // most CountSelec - CountPass, and never more than that list holds. Example:
                    // CountPass 2 with 4 ticked unticks the last 2. Ticked guests outside Liste
                    // are left alone, so the total can stay above quota.
                    if (SelectCustomer.Any()) {
                        for (int i = 0; i < CountSelec - CountPass && i < SelectCustomer.Count; i++) {
                            SelectCustomer[SelectCustomer.Count - 1 - i].check = false;
                        }
                    }
                }
            }
            // The refresh runs on every call, recursive ones included, so the grid shows the tick
            // changes made above.
            grdCustomer.RefreshDataSource();
        }

        #endregion

        #region GraiEvents

        /// <summary>
        /// Runs when the room type lookup changes. The casts assume EditValue holds a boxed int.
        /// </summary>
        private void lookUpEdit2_EditValueChanged(object sender, EventArgs e) {
            if (lkpRoom.EditValue != null && !string.IsNullOrEmpty(lkpRoom.EditValue.ToString())) {
                // Collects the Adult counts offered for the selected room type from CntRoom rows,
                // also filtered on ChildInfo.
                List<short> idler = CntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == (int)lkpRoom.EditValue).Select(r => r.Adult).ToList();


                oReservationDetail.RoomTypeId = (int)lkpRoom.EditValue;

                // Takes the room type record id from the first matching row. It is 0 when none
                // match, which skips the adult-type refresh below.
                int RoomId = CntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == (int)lkpRoom.EditValue).Select(r => r.RoomTypeId).FirstOrDefault();
                if (!ilkAcilis) {
                    lkpBuyRoom.EditValue = lkpRoom.EditValue;
                    lkpSaleRoom.EditValue = lkpRoom.EditValue;
                }

                // Commits the RoomTypeId change to the bound reservation source.
                ReservationBindingSource.EndEdit();

                if (idler.Count > 0) {
                    if (RoomId > 0) {
                        var StdFam = BelteTixMain.RoomTypeList.Where(r => r.RecId == RoomId).FirstOrDefault();

                        // A missing room type record gives null, which compares unequal to 0 and
                        // so falls to the family list.
                        if (StdFam?.StdFam == 0) {
                            adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();

                            if (!ilkAcilis) {
                                BuyAdoultSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                            }
                        } else {
                            adultTypeBindingSource.DataSource = BelteTixMain.FamAdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                            if (!ilkAcilis) {
                                BuyAdoultSource.DataSource = BelteTixMain.FamAdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                            }
                        }
                    }
                    // Set when any adult option exists. spRoom_EditValueChanged ignores changes
                    // until then.
                    xy = true;
                }




            }

        }


        /// <summary>
        /// Has no body, so leaving this editor runs no code here.
        /// </summary>
        private void lookUpEdit1_Leave(object sender, EventArgs e) {
        }

        private void spChild_EditValueChanged(object sender, EventArgs e) {
            if (spChild.EditValue != null) {
                // The head count shown in spinEdit1 is the per-room guest count times RoomNumber.
                // For example, 2 adults, 1 child and 0 babies in 2 rooms gives 6.
                int toplam = ((oReservationDetail.Adult ?? 0) +
                    Convert.ToInt32(spChild.EditValue.ToString()) +
                    (oReservationDetail.Baby ?? 0)) * (oReservationDetail.RoomNumber ?? 0);
                spinEdit1.EditValue = toplam.ToString();

                // Per-category totals multiply by the spRoom value instead. Convert.ToInt16 turns
                // a null Adult or Baby into 0, and the product is cast to Int16.
                Int16 p1 = (Int16)(Convert.ToInt16(oReservationDetail.Adult) * Convert.ToInt16(spRoom.EditValue.ToString()));
                Int16 p2 = (Int16)(Convert.ToInt16(spChild.EditValue.ToString()) * Convert.ToInt16(spRoom.EditValue.ToString()));
                Int16 p3 = (Int16)(Convert.ToInt16(oReservationDetail.Baby) * Convert.ToInt16(spRoom.EditValue.ToString()));
                if (!ilkAcilis) {
                    // The child total across rooms, not the per-room count, goes into all three
                    // child fields and both spin editors.
                    oReservationDetail.Child = p2;
                    oReservationDetail.BuyChild = p2;
                    oReservationDetail.SaleChild = p2;
                    spinEdit2.EditValue = p2;
                    spinEdit3.EditValue = p2;
                }
                // Only the child category is rebalanced, since only the child count changed.
                CheckCustomer(p1, p2, p3, oReservationDetail.RoomNumber ?? 0, 1);
            }
        }

        private void spChild_KeyDown(object sender, KeyEventArgs e) {

        }

        private void spChild_KeyPress(object sender, KeyPressEventArgs e) {

        }

        private void spRoom_EditValueChanged(object sender, EventArgs e) {
            // Ignored until a room type with adult options has set xy.
            if (spRoom.EditValue != null && xy) {
                // Uses the same per-room times room-count total as the child handler, with spRoom
                // as the multiplier. Convert.ToInt32 reads a null spChild value as 0.
                int toplam = (Convert.ToInt32(oReservationDetail.Adult) +
                    Convert.ToInt32(spChild.EditValue) +
                    Convert.ToInt32(oReservationDetail.Baby)) * Convert.ToInt32(spRoom.EditValue.ToString());
                spinEdit1.EditValue = toplam.ToString();
                Int16 p1 = (Int16)(Convert.ToInt16(oReservationDetail.Adult) * Convert.ToInt16(spRoom.EditValue.ToString()));
                Int16 p2 = (Int16)(Convert.ToInt16(spChild.EditValue) * Convert.ToInt16(spRoom.EditValue.ToString()));
                Int16 p3 = (Int16)(Convert.ToInt16(oReservationDetail.Baby) * Convert.ToInt16(spRoom.EditValue.ToString()));

                // All three categories are rebalanced, because the room count scales each of them.
                CheckCustomer(p1, p2, p3, oReservationDetail.RoomNumber ?? 0, 3);

            }
        }

        #endregion
    }
}
