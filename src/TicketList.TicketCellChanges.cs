/*
 * Handles edits in the ticket list form: cell changes and column focus on the ticket grid
 * bandedGridView1, row add and edit in its customer grid gridView3, and two buttons that remove a
 * customer and cancel a ticket. Every handler treats the focused row of bandedGridView1 as the
 * current ticket, and some read the focused row of bandedGridView2 as its tour date. Edits are not
 * saved as they happen; they are recorded in the State flags of the ticket and its child items. In
 * this file only the cancel button sends the ticket to the server through UpdateTicket. Lookups,
 * checks and price requests go through BelteTixMain.rClient.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TicketList : XtraForm
    {
        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Negative row handles are not data rows, so the handler returns at once and only real
            // ticket rows are processed.
            if (e.RowHandle < 0)
                return;

            // The ticket comes from the focused row, not from e.RowHandle, so the edited cell is
            // taken to belong to the focused ticket.
            Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();

            TourDate oAracKiti = (TourDate)bandedGridView2.GetFocusedRow();

            if (e.Column == colPickUpTime)
            {
                // Editing the pick-up time also copies it into TransferTime.
                oTicket.TransferTime = oTicket.PickUpTime;
            }

            // A ticket that is still New keeps that state, so it is later inserted rather than
            // updated; any other ticket becomes Updated on every cell change.
            if (oTicket.State != State.New)
            {
                oTicket.State = State.Updated;
            }

            if (e.Column == colTransferRegionId)
            {

                // When the transfer region is cleared, the hotel lookup is emptied so that hotels
                // from the previous region no longer show.
                if (e.Value == null)
                {
                    hotelBindingSource.DataSource = "";
                }
                else
                {
                    // Finds the regions whose SubRegionId equals the ticket's TransferRegionId
                    // (null counts as 0) and keeps their RecIds as nullable ints so they can be
                    // matched against the hotels' Region values.
                    List<int?> LRegion = BelteTixMain.regionList.AsEnumerable().Where(cl => cl.SubRegionId == oTicket.TransferRegionId.GetValueOrDefault()).Select(cl => (int?)cl.RecId).ToList();

                    // For example, if TransferRegionId is 5 and regions 11 and 12 have SubRegionId
                    // 5, only hotels with Region 11 or 12 are offered, each as code, name and
                    // RecId.
                    hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region)).Select(cl => new lk<string, string, int>(cl.HotelCode, cl.HotelName, cl.RecId)).ToList();
                }
            }

            // Normalises the amount, passenger count and sales date cells so that later arithmetic
            // and lookups never see an empty or negative value.
            if (e.Column.Name == "colTourPrice" || e.Column.Name == "colDiscount" || e.Column.Name == "colAdult1" || e.Column.Name == "colChild1" || e.Column.Name == "colAdult1" || e.Column.Name == "colBaby1" || e.Column.Name == "BabyAge2"
                || e.Column.Name == "colSalesDate" || e.Column.Name == "colDiscountPlus")
            {
                if (e.Value == null)
                {
                    // A cleared sales date becomes today's date; any other cleared cell in this
                    // set becomes 0.
                    if (e.Column.Name == "colSalesDate")
                        bandedGridView1.SetFocusedRowCellValue(e.Column, DateTime.Today);
                    else
                        bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
                }
                else
                {
                    if (e.Column.Name != "colSalesDate")
                    {
                        // A negative number, such as -3 typed into a count, is written back as 0;
                        // sales dates are left as entered.
                        if (Convert.ToDecimal(e.Value) < 0)
                        {
                            bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
                        }
                    }
                }
            }

            if (e.Column == colDiscount || e.Column == colDiscountPlus || e.Column == colTourPrice || e.Column == colCurrency)
            {
                // Net price is tour price minus discount plus extra discount plus extra price,
                // with a null extra price counted as 0; for example 100 - 10 + 5 + 0 gives 95. A
                // currency change recomputes it as well.
                oTicket.NetPrice = oTicket.TourPrice - oTicket.Discount + oTicket.DiscountPlus + oTicket.ExtraPrice.GetValueOrDefault();
            }

            if (e.Column == colSerial || e.Column == colTicketNo)
            {
                int LTicketNo = 0;
                string serial = Convert.ToString(bandedGridView1.GetFocusedRowCellValue(colSerial));
                // Convert.ToDateTime turns a null cell into DateTime.MinValue, so an empty sales
                // date fails the test below.
                DateTime SalesDate = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colSalesDate));
                // The ticket number is read only when its cell has a value and a sales date is
                // set; otherwise 0 is sent to the lookup.
                if (bandedGridView1.GetFocusedRowCellValue(colTicketNo) != null && SalesDate > DateTime.MinValue)
                {
                    LTicketNo = (int)bandedGridView1.GetFocusedRowCellValue(colTicketNo);
                }

                // Looks up the ticket-add record for this number, serial and date. When one is
                // found, its guide is written into the guide cell.
                TicketAdd oAdd = BelteTixMain.rClient.GetTicketAddEqualTicNo(LTicketNo, serial, SalesDate);
                if (oTicket != null && oAdd != null)
                {
                    bandedGridView1.SetFocusedRowCellValue(colGuide, oAdd.GuideId);
                }

                if (oTicket != null)
                {
                    // Number checks run only for tickets with a positive number that are not
                    // marked as manual tickets.
                    if (oTicket.TicketNo > 0)
                    {
                        if (oTicket.ManuealTicket != 1)
                        {
                            // When the NoAddTicketEntry parameter is 0, the number must exist
                            // among the ticket-add records before it is accepted.
                            if (BelteTixMain.RenlatorParamater.NoAddTicketEntry == 0)
                            {
                                if (BelteTixMain.rClient.IsTicketNoInAdd(oTicket) == false)
                                {
                                    // Both checks only warn and end the handler; the entered
                                    // number stays in the row.
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet No Hatalı..."));
                                    return;
                                }
                            }

                            // The repeat check sends the number, serial, operator and guide, plus
                            // the ticket's own RecId, to the server.
                            if (BelteTixMain.rClient.IsTicketNoRepeated(oTicket.TicketNo.Value, Convert.ToString(oTicket.Serial), Convert.ToInt32(oTicket.Operator.GetValueOrDefault()), oTicket.RecId, oTicket.Guide.GetValueOrDefault()))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Aynı noda bilet var..."));
                                return;
                            }
                        }
                    }
                }

            }
            if (e.Column == colFree)
            {
                // A null Free cell counts as 0. Only a change to 1 does anything here; setting it
                // back to 0 leaves the lists as they are.
                int LnFree = bandedGridView1.GetRowCellValue(e.RowHandle, colFree) == null ? 0 : (int)bandedGridView1.GetRowCellValue(e.RowHandle, colFree);
                if (LnFree == 1)
                {
                    // A free ticket has its commissions marked Deleted rather than removed, so the
                    // deletions go out with the ticket's next save.
                    foreach (TicketCommission p in oTicket.TicketCommissions)
                    {
                        p.State = State.Deleted;
                    }

                    // The shop and charge grids are rebound to items that are approved and deleted
                    // neither by flag nor by state; the commission grid is rebound without the
                    // deleted commissions.
                    ticketShopsBindingSource.DataSource = oTicket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                    ticketChargesBindingSource.DataSource = oTicket.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                    ticketCommissionsBindingSource.DataSource = oTicket.TicketCommissions.Where(p => p.State != State.Deleted).ToList();
                    // Reloads the active, non-passive tour packets for the focused tour date's
                    // tour and passes them to DoPacketFilter before the grids are redrawn.
                    List<TourPacket> LTourPacket = BelteTixMain.rClient.GetTourPacketForTicket(oAracKiti.TourId.Value).Where(p => p.Passive.GetValueOrDefault() == 0).ToList();
                    DoPacketFilter(LTourPacket);
                    gridControl2.RefreshDataSource();
                    gridControl5.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Links each new customer row in gridView3 to the focused ticket. If no ticket is focused,
        /// the row is left unlinked.
        /// </summary>
        private void gridView3_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();

            if (oTicket != null)
            {
                TicketCustomer oItem = (TicketCustomer)gridView3.GetRow(e.RowHandle);

                if (oItem != null)
                {
                    // The row gets the ticket's RecId, state New and a fresh Customer that is also
                    // New. It is added to the ticket's TicketCustomers so it is sent along with
                    // the ticket.
                    oItem.Ticket = oTicket.RecId;
                    oItem.State = State.New;
                    oItem.Customer1 = new Customer();
                    oItem.Customer1.State = State.New;

                    oTicket.TicketCustomers.Add(oItem);

                    if (oTicket.State != State.New)
                    {
                        oTicket.State = State.Updated;
                    }
                }
            }
        }

        /// <summary>
        /// Marks an edited customer line, and the customer it holds, as Updated. Lines still New
        /// keep that state so they are inserted rather than updated.
        /// </summary>
        private void gridView3_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
            if (oTicket != null)
            {
                TicketCustomer oItem = (TicketCustomer)gridView3.GetFocusedRow();

                if (oItem != null)
                {
                    if (oItem.State != State.New)
                    {
                        oItem.State = State.Updated;
                        oItem.Customer1.State = State.Updated;
                    }

                    if (oTicket.State != State.New)
                    {
                        oTicket.State = State.Updated;
                    }
                }
            }
        }

        /// <summary>
        /// Entering certain columns of the ticket grid starts a price request or opens a selection
        /// dialog for the focused ticket.
        /// </summary>
        private void bandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn == colTourPrice)
            {
                Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
                if (oTicket != null)
                {
                    // Prices are requested only for tickets with pending changes, and nothing is
                    // done once the server reports the ticket as collected.
                    if (oTicket.State != State.Unchanged)
                    {
                        bool IsCollected = BelteTixMain.rClient.IsCollected(oTicket.RecId);
                        if (IsCollected)
                        {
                            return;
                        }

                        // Convert.ToInt32 turns a null Free into 0, so such a ticket is priced
                        // normally.
                        int Free = Convert.ToInt32(oTicket.Free);


                        if (Free == 0)
                        {
                            // The focused row handle is saved even when ManuelPrice is set and no
                            // request goes out.
                            this.lnFocusedRowHandle = bandedGridView1.FocusedRowHandle;

                            if (oTicket.ManuelPrice.GetValueOrDefault() == 0)
                            {

                                // The price arrives later through rClient_getTicketPriceCompleted;
                                // a manual price stops this request.
                                BelteTixMain.rClient.getTicketPriceAsync(oTicket, rClient_getTicketPriceCompleted);
                            }
                        }
                        else
                        {
                            // A free ticket gets a tour price and net price of 0 with no server
                            // call.
                            oTicket.TourPrice = 0;
                            oTicket.NetPrice = 0;
                        }
                    }
                }
            }
            if (e.FocusedColumn == colSuppliers)
            {
                Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
                if (oTicket != null)
                {
                    // The charge dialog opens only for new tickets that have at least one optional
                    // type-1 charge that is active and not flagged deleted.
                    if (oTicket.TicketCharges.Where(p => p.Necessary == 0 && p.ChargeType == 1 && p.State != State.Deleted && p.Deleted == 0).Count() > 0)
                    {
                        if (oTicket.State == State.New)
                        {
                            // Available charges are loaded for CurrentTourDate's tour, subregion
                            // and date and kept in the AvailableCharges field, which is also
                            // handed to the dialog.
                            AvailableCharges = BelteTixMain.rClient.GetChargeForTicket(CurrentTourDate.TourId.Value, CurrentTourDate.SubRegionId.Value, CurrentTourDate.TourDate1.Value);
                            SelectCharge oForm = new SelectCharge();
                            oForm.AcanForm = this;
                            oForm.OTicket = oTicket;
                            oForm.OTourChargeList = this.AvailableCharges;
                            oForm.ShowDialog();
                        }
                    }
                }
            }
            if (e.FocusedColumn == colCustomers)
            {
                Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
                if (oTicket != null)
                {
                    // The customer picker opens only for new tickets and only when a tour date row
                    // is focused; it gets the form, the ticket, the tour date and its date.
                    if (oTicket.State == State.New)
                    {
                        TourDate oAracKiti = (TourDate)bandedGridView2.GetFocusedRow();
                        if (oAracKiti != null)
                        {
                            SelectCustomerList oForm = new SelectCustomerList();
                            oForm.AcanForm = this;
                            oForm.OTicket = oTicket;
                            oForm.ODate = Convert.ToDateTime(oAracKiti.TourDate1);
                            oForm.OTDate = oAracKiti;
                            oForm.ShowDialog();
                        }
                    }
                }
            }
            if (e.FocusedColumn == colShops)
            {
                Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
                if (oTicket != null)
                {
                    // Works like the charge check above: new tickets with an optional type-1 shop
                    // that is still active open the shop picker with the shops for
                    // CurrentTourDate.
                    if (oTicket.TicketShops.Where(p => p.Neccessary == 0 && p.ShopType == 1 && p.State != State.Deleted && p.Deleted == 0).Count() > 0)
                    {
                        if (oTicket.State == State.New)
                        {
                            List<TourShop> LTourShopList = BelteTixMain.rClient.GetShopForTicket(CurrentTourDate.TourId.Value, CurrentTourDate.SubRegionId.Value, CurrentTourDate.TourDate1.Value);
                            SelectShopxxx oForm = new SelectShopxxx();
                            oForm.AcanForm = this;
                            oForm.OTourShopList = LTourShopList;
                            oForm.OTicket = oTicket;
                            oForm.ShowDialog();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Removes the focused customer from the focused ticket.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
            if (oTicket != null)
            {
                TicketCustomer tCustomer = (TicketCustomer)gridView3.GetFocusedRow();

                if (tCustomer != null)
                {
                    // A customer never saved is dropped from the list outright. A saved one is
                    // marked Deleted and the ticket Updated, so the removal goes to the server on
                    // the next save.
                    if (tCustomer.State == State.New)
                    {
                        oTicket.TicketCustomers.Remove(tCustomer);
                    }
                    else
                    {
                        tCustomer.State = State.Deleted;
                        oTicket.State = State.Updated;
                    }

                    // The grid is rebound to the customers that are not deleted, so a line marked
                    // Deleted disappears from view but stays on the ticket.
                    ticketCustomersBindingSource.DataSource = oTicket.TicketCustomers.Where(p => p.State != State.Deleted).ToList();
                }
            }
        }

        /// <summary>
        /// Cancels the focused ticket. Four checks run in order: the lock flag, the server's
        /// collected check, the check for records that use the ticket, and the user's confirmation.
        /// Only then is the ticket sent as Deleted.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();

            if (oTicket != null)
            {
                // The lock check runs only when the Lock cell has a value; a null Lock skips it.
                if (bandedGridView1.GetFocusedRowCellValue(colLock) != null)
                {
                    int Lock = (int)bandedGridView1.GetFocusedRowCellValue(colLock);
                    if (Lock == 1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet Kilitli"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                bool IsCollected = BelteTixMain.rClient.IsCollected(oTicket.RecId);

                if (IsCollected)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Biletin Tahsilatı Yapılmış"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //  BAĞLAMALARI VARSA SİLDİRTMEYELİM...
                List<CanDeletedInfo> oIns = BelteTixMain.rClient.GetDeletableTicket(oTicket.RecId, true);

                // Any record that still uses the ticket blocks the cancel. The message lists one
                // table name per line, so entries A and B give "A", newline, "B", newline.
                if (oIns.Count > 0)
                {
                    string lMessage = "";
                    foreach (CanDeletedInfo p in oIns)
                    {
                        lMessage = lMessage + p.TableName + Environment.NewLine;
                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet kullanılmıştır :") + Environment.NewLine + lMessage);
                }
                else
                {
                    if (MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The previous state is kept so that a failed update can restore it.
                        var eskiState = oTicket.State;
                        oTicket.State = State.Deleted;
                        islem = islemTipi.Iptal;

                        // The ticket goes to the server at once with state Deleted instead of
                        // waiting for a later save.
                        returnMessage oMes = BelteTixMain.rClient.UpdateTicket(oTicket, true, true, true, false, false, 0, false, true, this.Name, false, true, 0);
                        if (oMes.ErrorType != 0)
                        {
                            MessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMes.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            // On failure the ticket gets its state back before focus goes back
                            // to the previous row, so leaving the row does not save the cancel.
                            oTicket.State = eskiState;
                            bandedGridView1.FocusedRowHandle = eskiRow;
                            if (islem == islemTipi.Duzeltme)
                            {
                                editedTicket.State = State.Updated;
                            }
                            if (islem == islemTipi.Yeni)
                            {
                                editedTicket.State = State.New;
                            }
                        }
                        else
                        {
                            Ticket oRet = BelteTixMain.rClient.GetTicket(oMes.RecId);
                            // After a successful cancel, the ticket is removed from ticketList by
                            // the RecId the server returned, and the grid is redrawn.
                            int index = ticketList.FindIndex(p => p.RecId == oMes.RecId);
                            if (index >= 0)
                            {
                                ticketList.RemoveAt(index);
                            }

                            gridControl3.RefreshDataSource();
                            bandedGridView1.FocusedRowHandle = -2147483647;

                            try
                            {
                                // Reloads the focused tour date from the server and swaps it into
                                // tourDateList so its row shows the server's data after the
                                // cancel. Any exception here is ignored, and the cancel stays in
                                // effect.
                                TourDate oAracKiti = (TourDate)bandedGridView2.GetFocusedRow();
                                int LnRecId = oAracKiti.RecId;
                                TourDate oRd = BelteTixMain.rClient.GetTourDate(LnRecId);
                                int index2 = tourDateList.FindIndex(p => p.RecId == LnRecId);
                                if (index2 >= 0)
                                {
                                    tourDateList[index2] = oRd;
                                }
                                gridControl1.RefreshDataSource();
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
        }

    }

}
