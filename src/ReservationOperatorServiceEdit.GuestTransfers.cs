/*
 * Handles edits on the reservation-detail form and its guest grid gridView17. The adult and baby
 * spin editors recompute the total head count shown in spinEdit1 and pass per-room-multiplied
 * adult, child and baby counts to CheckCustomer. In the grid, ticking a guest's check cell fills
 * that PCustomer's arrival (Src) and departure (Trg) transfer fields from usedCustomerList or the
 * reservation's ReservationCustomers, and unticking clears them. Cell edits and focus changes call
 * EnablColumn, which toggles AllowEdit on the columns named col{tag}1ID to col{tag}5ID. Much of
 * this runs only while the shared flag xy is true, and a checkbox handler refuses ticks beyond the
 * reservation's capacity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using BelteTix.Data;
using DevExpress.XtraEditors.Repository;
using BelteTix.Framework;


namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs only when an adult value exists, xy is true and lkpRoom holds a positive room type
        /// id. lkpRoom's value is cast straight to int, so it must hold an int when set.
        /// </summary>
        private void spAdult_EditValueChanged(object sender, EventArgs e)
        {
            // The ?? 0 turns an empty room selection into "0", so this test passes and the
            // positive-id test below is what rejects it.
            if (spAdult.EditValue != null && this.xy == true && !string.IsNullOrEmpty((this.lkpRoom.EditValue ?? 0).ToString()))
            {
                if ((int)(this.lkpRoom.EditValue ?? 0) > 0)
                {
                    // With no room types loaded in CntRoom, nothing is recomputed or checked.
                    if (this.CntRoom.Any() == false)
                        return;

                    // Total people = (adults from the editor + children from spChild + stored
                    // babies) × stored room count. For example, 2 adults, 1 child, 0 babies and 2
                    // rooms gives 6, which is shown in spinEdit1 as a string.
                    int count = (Convert.ToInt32(spAdult.EditValue.ToString()) + Convert.ToInt32(spChild.EditValue.ToString()) + oReservationDetail.Baby.GetValueOrDefault()) * oReservationDetail.RoomNumber.GetValueOrDefault();

                    this.spinEdit1.EditValue = count.ToString();
                    int ckadult = CntRoom.Where(r => r.HotelRoomTypeId == (int)(this.lkpRoom.EditValue ?? 0)).ToList()[0].MaxAdult;

                    // adroom is the adult limit read from mRoom, and the editor's adult count is
                    // compared against it.
                    short adroom = Convert.ToInt16(mRoom.EditValue.ToString());

                    // Over the limit, the editor is set back to the limit and the handler returns
                    // before CheckCustomer. The new value raises this handler again, which then
                    // passes the check.
                    if (Convert.ToInt16(spAdult.EditValue.ToString()) > adroom)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Oda da kalabilecek kişi sayısını aştınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.spAdult.EditValue = adroom;
                        return;
                    }

                    // The counts sent on are per-room values times spRoom. For example, 2 adults,
                    // 1 child and 1 baby over 3 rooms give 6, 3 and 3. Adults come from the
                    // editor, while child and baby come from oReservationDetail.
                    short adul = (short)(Convert.ToInt16(spAdult.EditValue.ToString()) * Convert.ToInt16(spRoom.EditValue.ToString()));
                    short chil = (short)(Convert.ToInt16(oReservationDetail.Child.GetValueOrDefault()) * Convert.ToInt16(spRoom.EditValue.ToString()));
                    short baby = (short)(Convert.ToInt16(oReservationDetail.Baby.GetValueOrDefault()) * Convert.ToInt16(spRoom.EditValue.ToString()));

                    // The final argument is 0 here and 2 from the baby editor. What it selects is
                    // decided inside CheckCustomer.
                    CheckCustomer(adul, chil, baby, oReservationDetail.RoomNumber.GetValueOrDefault(), 0);
                }
            }
        }

        /// <summary>
        /// Opens the daily-detail list for this reservation line. It passes the invoice calculation
        /// controls when present, the reservation voucher, and only the daily details not marked
        /// State.Delete, together with the operator and hotel ids.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ResDailyDetailList gunSecme = new ResDailyDetailList();

            if (oReservationDetail.InvoiceCalcControls != null)
            {
                gunSecme.oInvoice = oReservationDetail.InvoiceCalcControls.ToList();
            }

            gunSecme.Voucher = oRes.Voucher;

            // OperatorId and HotelId are read with .Value, so both must be set before this button
            // is used.
            gunSecme.Show(oReservationDetail.ResDailyDetails.Where(r => r.State != State.Delete).ToList(), oRes.OperatorId.Value, oReservationDetail.HotelId.Value, 0);
        }

        /// <summary>
        /// Follows the adult handler for babies, but has no xy, room-type or capacity checks.
        /// Adults and children come from oReservationDetail, and the baby count comes from the
        /// editor.
        /// </summary>
        private void spbaby_EditValueChanged(object sender, EventArgs e)
        {
            if (spbaby.EditValue != null)
            {


                // For example, 2 adults, 0 children, 1 baby and 1 room gives 3.
                int count = (Convert.ToInt32(oReservationDetail.Adult.GetValueOrDefault()) + Convert.ToInt32(oReservationDetail.Child.GetValueOrDefault()) + Convert.ToInt16(spbaby.EditValue.ToString())) * oReservationDetail.RoomNumber.GetValueOrDefault();

                this.spinEdit1.EditValue = count.ToString();


                short adul = (short)(Convert.ToInt16(oReservationDetail.Adult.GetValueOrDefault()) * Convert.ToInt16(spRoom.EditValue.ToString()));
                short chil = (short)(Convert.ToInt16(oReservationDetail.Child.GetValueOrDefault()) * Convert.ToInt16(spRoom.EditValue.ToString()));
                short baby = (short)(Convert.ToInt16(spbaby.EditValue.ToString()) * Convert.ToInt16(spRoom.EditValue.ToString()));

                CheckCustomer(adul, chil, baby, oReservationDetail.RoomNumber.GetValueOrDefault(), 2);


            }
        }





        

        /// <summary>
        /// Reacts to edits on the focused PCustomer row. Each column test below is a separate if,
        /// so only the block whose column matches e.Column changes anything.
        /// </summary>
        private void gridView17_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            PCustomer oResCustomer = (PCustomer)this.gridView17.GetFocusedRow();

            if (oResCustomer != null)
            {
                if (e.Column == colcheck)
                {
                    // Transfer fields are filled or cleared on a tick change only when xy is true.
                    if (xy == true)
                    {
                        if (oResCustomer.check == true)
                        {
                            // The last usedCustomerList entry for this customer decides the
                            // source. If it already has a departure hotel, the arrival side is
                            // cleared and the departure fields come from the reservation's own
                            // customer record. Otherwise every field is copied from that entry.
                            var dt = usedCustomerList.Where(rs => rs.CustomerId == oResCustomer.CustomerID).LastOrDefault();

                            if (dt != null)
                            {
                                if (dt.TrgHotelId.GetValueOrDefault() > 0)
                                {
                                    oResCustomer.SrcTransfer = 0;
                                    oResCustomer.SrcRegionId = 0;
                                    oResCustomer.SrcHotelId = 0;
                                    oResCustomer.SrcFlightId = 0;
                                    oResCustomer.SrcTransferType = 0;
                                    oResCustomer.SrcTransferDate = null;

                                    // The record is matched by comparing its Customer property
                                    // with oResCustomer.customer. If none matches, the departure
                                    // fields keep their previous values.
                                    var oRCu = oRes.ReservationCustomers.Where(r => r.Customer == oResCustomer.customer).FirstOrDefault();
                                    if (oRCu != null)
                                    {

                                        oResCustomer.TrgTransfer = oRCu.TrgTransfer.GetValueOrDefault();
                                        oResCustomer.TrgRegionId = oRCu.TrgRegionId.GetValueOrDefault();
                                        oResCustomer.TrgHotelId = oRCu.TrgHotelId.GetValueOrDefault();
                                        oResCustomer.TrgFlightId = oRCu.TrgFlightId.GetValueOrDefault();
                                        oResCustomer.TrgTransferType = oRCu.TrgTransferType.GetValueOrDefault();
                                        // Dates are never copied from the source record: arrival
                                        // takes the detail's check-in date and departure takes its
                                        // check-out date.
                                        oResCustomer.TrgTransferDate = oReservationDetail.CheckOutDate;

                                    }
                                }
                                else
                                {
                                    oResCustomer.SrcTransfer = dt.SrcTransfer.GetValueOrDefault();
                                    oResCustomer.SrcRegionId = dt.SrcRegionId.GetValueOrDefault();
                                    oResCustomer.SrcHotelId = dt.SrcHotelId.GetValueOrDefault();
                                    oResCustomer.SrcFlightId = dt.SrcFlightId.GetValueOrDefault();
                                    oResCustomer.SrcTransferType = dt.SrcTransferType.GetValueOrDefault();
                                    oResCustomer.SrcTransferDate = oReservationDetail.CheckinDate;
                                    oResCustomer.TrgTransfer = dt.TrgTransfer.GetValueOrDefault();
                                    oResCustomer.TrgRegionId = dt.TrgRegionId.GetValueOrDefault();
                                    oResCustomer.TrgHotelId = dt.TrgHotelId.GetValueOrDefault();
                                    oResCustomer.TrgFlightId = dt.TrgFlightId.GetValueOrDefault();
                                    oResCustomer.TrgTransferType = dt.TrgTransferType.GetValueOrDefault();
                                    oResCustomer.TrgTransferDate = oReservationDetail.CheckOutDate;
                                }
                            }
                            else
                            {
                                // With no earlier use, both sides come from the reservation's
                                // customer record. If that record is also missing, the row is left
                                // unchanged.
                                var oRCu = oRes.ReservationCustomers.Where(r => r.Customer == oResCustomer.customer).FirstOrDefault();
                                if (oRCu != null)
                                {

                                    oResCustomer.SrcTransfer = oRCu.SrcTransfer.GetValueOrDefault();
                                    oResCustomer.SrcRegionId = oRCu.SrcRegionId.GetValueOrDefault();
                                    oResCustomer.SrcHotelId = oRCu.SrcHotelId.GetValueOrDefault();
                                    oResCustomer.SrcFlightId = oRCu.SrcFlightId.GetValueOrDefault();
                                    oResCustomer.SrcTransferType = oRCu.SrcTransferType.GetValueOrDefault();
                                    oResCustomer.SrcTransferDate = oReservationDetail.CheckinDate;

                                    oResCustomer.TrgTransfer = oRCu.TrgTransfer.GetValueOrDefault();
                                    oResCustomer.TrgRegionId = oRCu.TrgRegionId.GetValueOrDefault();
                                    oResCustomer.TrgHotelId = oRCu.TrgHotelId.GetValueOrDefault();
                                    oResCustomer.TrgFlightId = oRCu.TrgFlightId.GetValueOrDefault();
                                    oResCustomer.TrgTransferType = oRCu.TrgTransferType.GetValueOrDefault();
                                    oResCustomer.TrgTransferDate = oReservationDetail.CheckOutDate;

                                }

                            }

                        }
                        else
                        {
                            // Unticking resets both sides: ids and transfer types become 0 and
                            // both dates become null.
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
                // A SrcTransfer of 0 leaves editability as it is. Any other value makes colSrc1ID
                // editable.
                if (e.Column == colArrTransfer)
                {
                    if (oResCustomer.SrcTransfer == 0)
                    {
                    }
                    else
                    {
                        this.gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                    }
                }

                // colSrc1ID becomes editable whenever SrcTransfer is 1, whatever SrcFlightId
                // holds. For any other SrcTransfer value, its setting is kept.
                if (e.Column == colSrc1ID)
                {
                    if (oResCustomer.SrcFlightId > 0 && oResCustomer.SrcTransfer == 1)
                    {
                        this.gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                    }
                    else
                    {
                        if (oResCustomer.SrcTransfer == 1)
                        {
                            this.gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                        }
                    }

                }

                if (e.Column == colSrc4ID)
                {
                    // Flights are loaded only when SrcTransferDate has a value.
                    // 1900-01-01 fills the unused date.
                    if (oResCustomer.SrcTransferDate.HasValue)
                        FlightSourceRefresh(oResCustomer.SrcTransferDate.Value, new DateTime(1900, 1, 1));
                }

                if (e.Column == colTrg4ID)
                {
                    // This call passes the departure date, as its second argument.
                    if (oResCustomer.TrgTransferDate.HasValue)
                        FlightSourceRefresh(new DateTime(1900, 1, 1), oResCustomer.TrgTransferDate.Value);
                }

                // Columns Trg1, Trg2 and Trg3 pair with TrgFlightId, TrgHotelId and TrgRegionId.
                // Choosing a region while TrgTransfer is 1 opens every Trg column except Trg3
                // itself.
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
                            // EnablColumn with index 0 skips no column, so all five Trg columns
                            // become editable.
                            EnablColumn(0, true, "Trg");
                        }
                    }
                    // A positive region clears the hotel and flight, so only one departure target
                    // stays set. The hotel and flight blocks below apply the same rule for their
                    // own targets.
                    if (oResCustomer.TrgRegionId > 0)
                    {
                        oResCustomer.TrgHotelId = 0;
                        oResCustomer.TrgFlightId = 0;
                    }
                }
                // Same pattern for the hotel target: with TrgTransfer 1 it opens every Trg column
                // except Trg2, and a positive hotel clears the flight and region.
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
                    if (oResCustomer.TrgHotelId > 0)
                    {
                        oResCustomer.TrgFlightId = 0;
                        oResCustomer.TrgRegionId = 0;
                    }
                }
                // Same pattern for the flight target: with TrgTransfer 1 it opens every Trg column
                // except Trg1, and a positive flight clears the hotel and region.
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
                    if (oResCustomer.TrgFlightId > 0)
                    {
                        oResCustomer.TrgHotelId = 0;
                        oResCustomer.TrgRegionId = 0;
                    }
                }
                // A nonzero departure transfer opens all five Trg columns. A value of 0 leaves
                // them as they were.
                if (e.Column == colDepTransfer)
                {
                    if (oResCustomer.TrgTransfer == 0)
                    {
                    }
                    else
                    {
                        EnablColumn(0, true, "Trg");
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies column editability for the newly focused row, because AllowEdit is set per
        /// column and is shared by every row.
        /// </summary>
        private void gridView17_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {


            // The new-item row is skipped, so its editability stays as the previous row left it.
            if (!gridView17.IsNewItemRow(e.FocusedRowHandle))
            {
                PCustomer oResCustomer = (PCustomer)this.gridView17.GetFocusedRow();

                if (oResCustomer != null)
                {
                    if (xy == true)
                    {
                        // With xy true, colSrc1ID is editable only when SrcTransfer is nonzero.
                        if (oResCustomer.SrcTransfer == 0)
                        {
                            this.gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = false;

                        }
                        else
                        {
                            this.gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                        }
                        if (oResCustomer.TrgTransfer == 0)
                        {

                            // The calls run in order, so a later call overrides an earlier one.
                            // For a row with only a region set, EnablColumn(3, false) leaves Trg1
                            // and Trg2 locked, Trg4 and Trg5 open, and Trg3 unchanged. When
                            // TrgTransfer is 0 and no target id is set, the Trg columns keep
                            // whatever the previous row left.
                            if (oResCustomer.TrgFlightId > 0) EnablColumn(1, true, "Trg");
                            if (oResCustomer.TrgHotelId > 0) EnablColumn(2, true, "Trg");
                            if (oResCustomer.TrgRegionId > 0) EnablColumn(3, false, "Trg");

                        }
                        else
                        {

                            // A nonzero TrgTransfer first opens all five Trg columns, and the
                            // calls below then adjust them for the target that is set.
                            EnablColumn(0, true, "Trg");

                            if (oResCustomer.TrgFlightId > 0) EnablColumn(1, true, "Trg");
                            if (oResCustomer.TrgHotelId > 0) EnablColumn(2, true, "Trg");
                            if (oResCustomer.TrgRegionId > 0) EnablColumn(3, false, "Trg");

                        }
                    }
                    else
                    {
                        // With xy not true, colSrc1ID is editable for every row. The Trg columns
                        // follow the same rules as in the xy branch.
                        if (oResCustomer != null)
                        {
                            if (oResCustomer.SrcTransfer == 0)
                            {
                                this.gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;

                            }
                            else
                            {
                                this.gridView17.Columns.ColumnByName("colSrc1ID").OptionsColumn.AllowEdit = true;
                            }
                            if (oResCustomer.TrgTransfer == 0)
                            {

                                if (oResCustomer.TrgFlightId > 0) EnablColumn(1, true, "Trg");
                                if (oResCustomer.TrgHotelId > 0) EnablColumn(2, true, "Trg");
                                if (oResCustomer.TrgRegionId > 0) EnablColumn(3, false, "Trg");

                            }
                            else
                            {

                                EnablColumn(0, true, "Trg");

                                if (oResCustomer.TrgFlightId > 0) EnablColumn(1, true, "Trg");
                                if (oResCustomer.TrgHotelId > 0) EnablColumn(2, true, "Trg");
                                if (oResCustomer.TrgRegionId > 0) EnablColumn(3, false, "Trg");
                            }
                        }


                    }


                }
            }
        }

        /// <summary>
        /// Sets AllowEdit to x on col{tag}1ID to col{tag}5ID, skipping index col, so col 0 affects
        /// all five. When disabling around a positive col, columns 4 and 5 are turned back on. For
        /// example, EnablColumn(2, false, "Trg") locks Trg1 and Trg3, leaves Trg2 as it was, and
        /// ends with Trg4 and Trg5 editable. Every one of these column names must exist in
        /// gridView17.
        /// </summary>
        private void EnablColumn(int col, Boolean x, string tag)
        {

            for (int i = 1; i < 6; i++)
            {
                if (i != col)
                {
                    this.gridView17.Columns.ColumnByName("col" + tag + i.ToString() + "ID").OptionsColumn.AllowEdit = x;
                }
            }
            if (col > 0 && x == false)
            {
                this.gridView17.Columns.ColumnByName("col" + tag + "4ID").OptionsColumn.AllowEdit = true;
                this.gridView17.Columns.ColumnByName("col" + tag + "5ID").OptionsColumn.AllowEdit = true;
            }
        }


        /// <summary>
        /// Closing the grid's active editor as soon as the check state changes posts the new value
        /// to the row, without waiting for the user to leave the cell.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            this.gridView17.CloseEditor();
        }

        /// <summary>
        /// Limits ticks to the reservation's capacity. Ticking an Mr or Mrs row counts the rows in
        /// Custom already ticked with titles Inf, Chd, Mr or Mrs, adds one, and compares the total
        /// with (adults + children + babies) × rooms.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chk = sender as DevExpress.XtraEditors.CheckEdit;

            PCustomer oResCustomer = (PCustomer)this.gridView17.GetFocusedRow();

            if (chk.Checked)
            {
                if (oResCustomer != null)
                {
                    if ((oResCustomer.Titler == "Mr" || oResCustomer.Titler == "Mrs" ))
                    {
                        var CustAdult = Custom.Where(r => (r.Titler == "Inf" || r.Titler == "Chd" || r.Titler == "Mr" || r.Titler == "Mrs") && r.check == true).Count();
                        // For example, a capacity of (2 + 0 + 0) × 1 = 2 with two rows already
                        // ticked gives 3 > 2, so the tick is refused. Ticking an Inf or Chd row is
                        // never refused here.
                        if ((CustAdult + 1) > (oReservationDetail.Adult.GetValueOrDefault(0) + oReservationDetail.Child.GetValueOrDefault(0) + oReservationDetail.Baby.GetValueOrDefault(0)) * oReservationDetail.RoomNumber.GetValueOrDefault(0))
                        {
                            MessageBox.Show("Oda da kalabilcek Kişi sayısını aştınız");
                            // Unticking raises this handler again with Checked false, and that
                            // call does nothing.
                            chk.Checked = false;
                        }
                    }
                }
            }

        }

    }
}
