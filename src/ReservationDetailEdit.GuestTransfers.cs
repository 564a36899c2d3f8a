/*
 * Handles editor and grid events on the reservation detail form. Changing the adult or baby
 * spinner recalculates the total guest count into spinEdit1 and passes per-room-multiplied counts
 * to CheckCustomer. The toolbar button opens a ResDailyDetailList with this detail's live daily
 * rows. In gridView17, whose rows are PCustomer, ticking a guest copies arrival (Src) and
 * departure (Trg) transfer data from earlier records and unticking clears it. Cell and focus
 * changes then decide which Src/Trg columns are editable, mostly through EnablColumn. The field xy
 * gates much of this, and TransferBuyLock/TransferSaleLock are applied after the per-row rules so
 * they override them.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace BelteTix
{
    public partial class ReservationDetailEdit : XtraForm
    {
        /// <summary>
        /// Runs only while xy is true and a room type with an id above zero is chosen in lkpRoom;
        /// the cast to int assumes lkpRoom holds a boxed int.
        /// </summary>
        private void spAdult_EditValueChanged(object sender, EventArgs e)
        {
            if (spAdult.EditValue != null && xy && !string.IsNullOrEmpty((lkpRoom.EditValue ?? 0).ToString()))
            {
                if ((int)((lkpRoom.EditValue ?? 0)) > 0)
                {
                    // With no room definitions in CntRoom nothing is recalculated, so spinEdit1
                    // keeps its old total.
                    if (!CntRoom.Any())
                        return;
                    // Total guests over all rooms, using the live adult and child spinners plus
                    // the stored baby count. For example, 2 adults, 1 child, 0 babies and
                    // RoomNumber 2 give (2+1+0)*2 = 6.
                    int stocekxx = (Convert.ToInt32((spAdult.EditValue).ToString()) + Convert.ToInt32((spChild.EditValue).ToString()) + (oReservationDetail.Baby ?? 0)) * (oReservationDetail.RoomNumber ?? 0);
                    spinEdit1.EditValue = stocekxx.ToString();
                    short maxAdult = CntRoom.Where(r => r.HotelRoomTypeId == (int)((lkpRoom.EditValue ?? 0))).ToList()[0].MaxAdult;
                    // The upper limit for adults per room comes from the mRoom editor's value;
                    // anything above it is rejected.
                    var odaTanim = Convert.ToInt16(mRoom.EditValue.ToString());
                    if (Convert.ToInt16(spAdult.EditValue.ToString()) > odaTanim)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Oda da kalabilecek kişi sayısını aştınız"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The spinner is capped at the limit instead of being left at the rejected
                        // value. Assigning EditValue can raise this handler again, and the capped
                        // value then passes the check.
                        spAdult.EditValue = odaTanim;
                        return;
                    }
                    // These counts are multiplied by spRoom, while the total above uses
                    // oReservationDetail.RoomNumber. Child and baby come from oReservationDetail,
                    // not the spinners. For example, 2 adults and spRoom 3 give adult = 6.
                    short adult = (short)(Convert.ToInt16((spAdult.EditValue).ToString()) * Convert.ToInt16(spRoom.EditValue.ToString()));
                    short child = (short)(Convert.ToInt16((oReservationDetail.Child ?? 0)) * Convert.ToInt16(spRoom.EditValue.ToString()));
                    short sbaby = (short)(Convert.ToInt16((oReservationDetail.Baby ?? 0)) * Convert.ToInt16(spRoom.EditValue.ToString()));
                    // The last argument is 0 here; the baby handler passes 2 for the same call.
                    CheckCustomer(adult, child, sbaby, (oReservationDetail.RoomNumber ?? 0),0);
                }
            }
        }

        /// <summary>
        /// Opens the daily detail list for this reservation detail, carrying over invoice
        /// calculation rows and the reservation voucher.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ResDailyDetailList lt = new ResDailyDetailList();
            // InvoiceCalcControls may be null; lt.oInvoice is then left as ResDailyDetailList sets
            // it.
            if (oReservationDetail.InvoiceCalcControls != null)
            {
                lt.oInvoice = oReservationDetail.InvoiceCalcControls.ToList();
            }
            lt.Voucher = oRes.Voucher;
            // Rows marked State.Deleted are filtered out before display. OperatorId and HotelId
            // must have values, because .Value on an empty nullable throws
            // InvalidOperationException.
            lt.Show(oReservationDetail.ResDailyDetails.Where(r => r.State != State.Deleted).ToList(),
            (int)oRes.OperatorId.Value, (int)oReservationDetail.HotelId.Value, 0);
        }

        /// <summary>
        /// Unlike the adult handler, this runs without checking xy or the room lookup; adult and
        /// child come only from oReservationDetail.
        /// </summary>
        private void spbaby_EditValueChanged(object sender, EventArgs e)
        {
            if (spbaby.EditValue != null)
            {
                // For example, Adult 2, Child 0, spbaby 1 and RoomNumber 1 give (2+0+1)*1 = 3 in
                // spinEdit1.
                int stocekxx = (Convert.ToInt32(oReservationDetail.Adult ?? 0) + Convert.ToInt32(oReservationDetail.Child ?? 0) + Convert.ToInt16((spbaby.EditValue).ToString())) * (oReservationDetail.RoomNumber ?? 0);
                spinEdit1.EditValue = stocekxx.ToString();
                short adult = (short)(Convert.ToInt16((oReservationDetail.Adult ?? 0)) * Convert.ToInt16((spRoom.EditValue).ToString()));
                short child = (short)(Convert.ToInt16((oReservationDetail.Child ?? 0)) * Convert.ToInt16((spRoom.EditValue).ToString()));
                short sbaby = (short)(Convert.ToInt16((spbaby.EditValue).ToString()) * Convert.ToInt16((spRoom.EditValue).ToString()));
                // Same call as in the adult handler but with 2 as the last argument.
                CheckCustomer(adult, child, sbaby, (oReservationDetail.RoomNumber ?? 0), 2);
            }
        }

        /// <summary>
        /// Reacts to an edit in gridView17 by updating the focused PCustomer. The check column
        /// fills or clears its transfer data, and the other columns adjust which transfer columns
        /// may be edited.
        /// </summary>
        private void gridView17_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            PCustomer oResCustomer = (PCustomer)gridView17.GetFocusedRow();
            if (oResCustomer != null)
            {
                if (e.Column == colcheck)
                {
                    // Transfer data is copied or cleared on a tick change only while xy is true;
                    // otherwise the tick changes nothing else.
                    if (xy)
                    {
                        if (oResCustomer.check)
                        {
                            // LastOrDefault takes the most recent usedCustomerList entry for this
                            // customer when several exist.
                            ReservationDetailCustomer oLsCust = usedCustomerList.Where(rs => rs.CustomerId == oResCustomer.CustomerID).LastOrDefault();
                            if (oLsCust != null)
                            {
                                // A previous entry with a departure hotel leaves the guest with no
                                // arrival transfer; only departure data is taken over, from the
                                // reservation-level customer.
                                if (oLsCust.TrgHotelId > 0)
                                {
                                    oResCustomer.SrcTransfer = 0;
                                    oResCustomer.SrcRegionId = 0;
                                    oResCustomer.SrcHotelId = 0;
                                    oResCustomer.SrcFlightId = 0;
                                    oResCustomer.SrcTransferType = 0;
                                    oResCustomer.SrcTransferDate = null;

                                    // The reservation-level record is matched on the customer
                                    // object, and the first match wins. If none exists, the source
                                    // fields stay cleared and target fields keep their old values.
                                    var LastCustomer = oRes.ReservationCustomers.Where(r => r.Customer == oResCustomer.customer).FirstOrDefault();
                                    if (LastCustomer != null)
                                    {
                                        oResCustomer.TrgTransfer = LastCustomer.TrgTransfer ?? 0;
                                        oResCustomer.TrgRegionId = LastCustomer.TrgRegionId ?? 0;
                                        oResCustomer.TrgHotelId = LastCustomer.TrgHotelId ?? 0;
                                        oResCustomer.TrgFlightId = LastCustomer.TrgFlightId ?? 0;
                                        oResCustomer.TrgTransferType = LastCustomer.TrgTransferType ?? 0;
                                        // Transfer dates are never copied from the earlier record:
                                        // arrival uses this detail's CheckinDate and departure its
                                        // CheckOutDate.
                                        oResCustomer.TrgTransferDate = oReservationDetail.CheckOutDate;
                                    }
                                }
                                else
                                {
                                    // The previous entry has no departure hotel, so both its
                                    // arrival and departure transfer settings are reused for this
                                    // detail.
                                    oResCustomer.SrcTransfer = oLsCust.SrcTransfer ?? 0;
                                    oResCustomer.SrcRegionId = oLsCust.SrcRegionId ?? 0;
                                    oResCustomer.SrcHotelId = oLsCust.SrcHotelId ?? 0;
                                    oResCustomer.SrcFlightId = oLsCust.SrcFlightId ?? 0;
                                    oResCustomer.SrcTransferType = oLsCust.SrcTransferType ?? 0;
                                    oResCustomer.SrcTransferDate = oReservationDetail.CheckinDate;

                                    oResCustomer.TrgTransfer = oLsCust.TrgTransfer ?? 0;
                                    oResCustomer.TrgRegionId = oLsCust.TrgRegionId ?? 0;
                                    oResCustomer.TrgHotelId = oLsCust.TrgHotelId ?? 0;
                                    oResCustomer.TrgFlightId = oLsCust.TrgFlightId ?? 0;
                                    oResCustomer.TrgTransferType = oLsCust.TrgTransferType ?? 0;
                                    oResCustomer.TrgTransferDate = oReservationDetail.CheckOutDate;
                                }
                            }
                            else
                            {
                                // A guest without a usedCustomerList entry takes both directions
                                // from the reservation-level customer; nothing changes if that
                                // lookup also finds none.
                                var LastCustomer = oRes.ReservationCustomers.Where(r => r.Customer == oResCustomer.customer).FirstOrDefault();
                                if (LastCustomer != null)
                                {
                                    oResCustomer.SrcTransfer = LastCustomer.SrcTransfer ?? 0;
                                    oResCustomer.SrcRegionId = LastCustomer.SrcRegionId ?? 0;
                                    oResCustomer.SrcHotelId = LastCustomer.SrcHotelId ?? 0;
                                    oResCustomer.SrcFlightId = LastCustomer.SrcFlightId ?? 0;
                                    oResCustomer.SrcTransferType = LastCustomer.SrcTransferType ?? 0;
                                    oResCustomer.SrcTransferDate = oReservationDetail.CheckinDate;

                                    oResCustomer.TrgTransfer = LastCustomer.TrgTransfer ?? 0;
                                    oResCustomer.TrgRegionId = LastCustomer.TrgRegionId ?? 0;
                                    oResCustomer.TrgHotelId = LastCustomer.TrgHotelId ?? 0;
                                    oResCustomer.TrgFlightId = LastCustomer.TrgFlightId ?? 0;
                                    oResCustomer.TrgTransferType = LastCustomer.TrgTransferType ?? 0;
                                    oResCustomer.TrgTransferDate = oReservationDetail.CheckOutDate;
                                }
                            }
                        }
                        else
                        {
                            // Unticking resets every transfer field to 0 and both dates to null,
                            // so later source and target flight refreshes are skipped for this
                            // row.
                            oResCustomer.SrcTransfer = 0;
                            oResCustomer.SrcRegionId = 0;
                            oResCustomer.SrcHotelId = 0;
                            oResCustomer.SrcFlightId = 0;
                            oResCustomer.SrcTransferType = 0;
                            oResCustomer.SrcTransferDate = null;

                            oResCustomer.TrgTransfer = 0;
                            oResCustomer.TrgRegionId = 0;
                            oResCustomer.TrgHotelId = 0;
                            oResCustomer.TrgFlightId = 0;
                            oResCustomer.TrgTransferType = 0;
                            oResCustomer.TrgTransferDate = null;
                        }
                    }
                }
                // Choosing any arrival transfer value other than 0 unlocks colSrc1ID; choosing 0
                // leaves its editable state unchanged.
                if (e.Column == colArrTransfer)
                {
                    if (oResCustomer.SrcTransfer != 0)
                    {
                        gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                    }
                }
                if (e.Column == colSrc1ID)
                {
                    // Both branches reach the same result: colSrc1ID becomes editable whenever
                    // SrcTransfer is 1, whatever SrcFlightId holds.
                    if (oResCustomer.SrcFlightId > 0 && oResCustomer.SrcTransfer == 1)
                    {
                        gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                    }
                    else
                    {
                        if (oResCustomer.SrcTransfer == 1)
                        {
                            gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                        }
                    }
                }
                if (e.Column == colSrc4ID && oResCustomer.SrcTransferDate.HasValue)
                {
                    // The refresh runs only when SrcTransferDate has a value. Unticking a guest
                    // sets it to null.
                    FlightSourceRefresh(oResCustomer.SrcTransferDate.Value, new DateTime(1900, 01, 01));
                }
                // Mirror of the source refresh: the departure date goes in the second argument,
                // and the first gets the fixed 1900-01-01 value.
                if (e.Column == colTrg4ID && oResCustomer.TrgTransferDate.HasValue)
                {
                    FlightSourceRefresh(new DateTime(1900, 01, 01), oResCustomer.TrgTransferDate.Value);
                }
                // For colTrg3ID, colTrg2ID and colTrg1ID, a selected id with TrgTransfer 1 unlocks
                // every other Trg column and leaves the edited one as it was. For example,
                // TrgRegionId 5 unlocks colTrg1, 2, 4 and 5. With TrgTransfer 1 but no id, all
                // five are unlocked.
                if (e.Column == colTrg3ID)
                {
                    if (oResCustomer.TrgRegionId > 0 && oResCustomer.TrgTransfer == 1)
                    {
                        EnablColumn(3, true, "Trg");
                    }
                    else
                    {
                        if (oResCustomer.TrgTransfer == 1)
                        {
                            EnablColumn(0, true, "Trg");
                        }
                    }
                }
                if (e.Column == colTrg2ID)
                {
                    if (oResCustomer.TrgHotelId > 0 && oResCustomer.TrgTransfer == 1)
                    {
                        EnablColumn(2, true, "Trg");
                    }
                    else
                    {
                        if (oResCustomer.TrgTransfer == 1)
                        {
                            EnablColumn(0, true, "Trg");
                        }
                    }
                }
                if (e.Column == colTrg1ID)
                {
                    if (oResCustomer.TrgFlightId > 0 && oResCustomer.TrgTransfer == 1)
                    {
                        EnablColumn(1, true, "Trg");
                    }
                    else
                    {
                        if (oResCustomer.TrgTransfer == 1)
                        {
                            EnablColumn(0, true, "Trg");
                        }
                    }
                }
                if (e.Column == colDepTransfer)
                {
                    // Any departure transfer value other than 0 unlocks all five Trg columns.
                    if (oResCustomer.TrgTransfer != 0)
                    {
                        EnablColumn(0,true,"Trg");
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes column editability whenever the focus moves to an existing row, since
        /// AllowEdit is set per column and not per row.
        /// </summary>
        private void gridView17_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The new item row is skipped, so the previous row's column states stay in place.
            if (!gridView17.IsNewItemRow(e.FocusedRowHandle))
            {
                PCustomer oResCustomer = (PCustomer)gridView17.GetFocusedRow();
                if (oResCustomer != null && xy)
                {
                    // While xy is true, colSrc1ID is editable exactly when the row has an arrival
                    // transfer.
                    if (oResCustomer.SrcTransfer == 0)
                    {
                        gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                    }
                    // With TrgTransfer 0 there is no EnablColumn(0) call, so Trg columns start
                    // from whatever the previous row left.
                    if (oResCustomer.TrgTransfer == 0)
                    {
                        // Order matters because later calls overwrite earlier ones. For example,
                        // with TrgFlightId and TrgRegionId set, the call for 1 unlocks columns 2
                        // to 5, then the call for 3 locks 1 and 2 and re-unlocks 4 and 5.
                        if (oResCustomer.TrgFlightId > 0)
                            EnablColumn(1, true, "Trg");
                        if (oResCustomer.TrgHotelId > 0)
                            EnablColumn(2, true, "Trg");
                        if (oResCustomer.TrgRegionId > 0)
                            EnablColumn(3, false, "Trg");
                    }
                    else
                    {
                        EnablColumn(0, true, "Trg");
                        if (oResCustomer.TrgFlightId > 0)
                            EnablColumn(1, true, "Trg");
                        if (oResCustomer.TrgHotelId > 0)
                            EnablColumn(2, true, "Trg");
                        if (oResCustomer.TrgRegionId > 0)
                            EnablColumn(3, false, "Trg");
                    }

                    // The locks run last so they override the per-row rules. The buy lock freezes
                    // colSrc1, 2, 4 and 5 but not colSrc3ID; the sale lock freezes all five Trg
                    // columns.
                    if (TransferBuyLock)
                    {
                        colSrc1ID.OptionsColumn.AllowEdit = false;
                        colSrc2ID.OptionsColumn.AllowEdit = false;
                        colSrc4ID.OptionsColumn.AllowEdit = false;
                        colSrc5ID.OptionsColumn.AllowEdit = false;
                    }
                    if (TransferSaleLock)
                    {
                        EnablColumn(0,false, "Trg");
                    }
                }
                else
                {
                    // When xy is false, colSrc1ID is made editable whether or not SrcTransfer is
                    // 0; the Trg rules and locks match the branch above.
                    if (oResCustomer != null)
                    {
                        if (oResCustomer.SrcTransfer == 0)
                        {
                            gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                        }
                        else
                        {
                            gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                        }
                        if (oResCustomer.TrgTransfer == 0)
                        {
                            if (oResCustomer.TrgFlightId > 0)
                                EnablColumn(1, true, "Trg");
                            if (oResCustomer.TrgHotelId > 0)
                                EnablColumn(2, true, "Trg");
                            if (oResCustomer.TrgRegionId > 0)
                                EnablColumn(3, false, "Trg");
                        }
                        else
                        {
                            EnablColumn(0, true, "Trg");
                            if (oResCustomer.TrgFlightId > 0)
                                EnablColumn(1, true, "Trg");
                            if (oResCustomer.TrgHotelId > 0)
                                EnablColumn(2, true, "Trg");
                            if (oResCustomer.TrgRegionId > 0)
                                EnablColumn(3, false, "Trg");
                        }

                        if (TransferBuyLock)
                        {
                            colSrc1ID.OptionsColumn.AllowEdit = false;
                            colSrc2ID.OptionsColumn.AllowEdit = false;
                            colSrc4ID.OptionsColumn.AllowEdit = false;
                            colSrc5ID.OptionsColumn.AllowEdit = false;
                        }
                        if (TransferSaleLock)
                        {
                            EnablColumn(0, false, "Trg");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sets AllowEdit on the grid columns named "col" + tag + 1 to 5 + "ID", skipping column
        /// col. All five names must exist in gridView17, or ColumnByName yields no column to set.
        /// </summary>
        void EnablColumn(int col, bool x,string tag)
        {
            // Example: EnablColumn(3, false, "Trg") first sets columns 1, 2, 4 and 5 to false; the
            // block below then turns 4 and 5 back on. Column 3 keeps its previous state.
            for (int i = 1; i < 6; i++)
            {
                if (i != col)
                {
                    gridView17.Columns.ColumnByName("col" + tag + i.ToString() + "ID").OptionsColumn.AllowEdit = x;
                }
            }
            // Columns 4 and 5 are re-enabled only when col is above 0 and x is false.
            // EnablColumn(0, false, ...) leaves all five locked, which is how TransferSaleLock
            // works.
            if (col > 0)
            {
                if (x == false)
                {
                    gridView17.Columns.ColumnByName("col" + tag + "4ID").OptionsColumn.AllowEdit = true;
                    gridView17.Columns.ColumnByName("col" + tag + "5ID").OptionsColumn.AllowEdit = true;
                }
            }
        }

        /// <summary>
        /// Closing the editor commits the check value to the row at once, so
        /// gridView17_CellValueChanged sees the tick without the user leaving the cell.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            gridView17.CloseEditor();
        }

        /// <summary>
        /// Stops a Mr or Mrs guest from being ticked once the number of ticked guests would exceed
        /// the room capacity of this reservation detail.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // This local xy is the CheckEdit that raised the event, not the form's xy field.
            var xy = sender as DevExpress.XtraEditors.CheckEdit;
            if (xy.Checked)
            {
                PCustomer LsObje = (PCustomer)gridView17.GetFocusedRow();
                if (LsObje != null)
                {
                    // Only Mr and Mrs ticks are limited, but ticked Inf and Chd rows still count
                    // toward the total below.
                    if (LsObje.Titler == "Mr" || LsObje.Titler == "Mrs")
                    {
                        var customers =
                            Custom.Where(
                                r =>
                                    (r.Titler == "Inf" || r.Titler == "Chd" || r.Titler == "Mr" || r.Titler == "Mrs") &&
                                    r.check).Count();
                        // Capacity is (Adult + Child + Baby) * RoomNumber. For example, 2 adults
                        // in 1 room with 2 rows already ticked gives 2 + 1 = 3 > 2, so the new
                        // tick is refused.
                        if (customers + 1 >
                            ((oReservationDetail.Adult ?? 0) + (oReservationDetail.Child ?? 0) + (oReservationDetail.Baby ?? 0))*
                            (oReservationDetail.RoomNumber ?? 0))
                        {
                            MessageBox.Show("Oda da kalabilcek Kişi sayısını aştınız");
                            // Unticking raises this handler again with Checked false, which exits
                            // without counting.
                            xy.Checked = false;
                        }
                    }
                }
            }
        }
    }
}
