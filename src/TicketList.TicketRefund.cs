/*
 * Handles events of the TicketList form's ticket grid: opening charge and customer selection
 * dialogs for the focused ticket, switching a ticket between fully refunded and not refunded, and
 * approving required charges before a recalculating save. Both saving paths call
 * BelteTixMain.rClient.UpdateTicket, fetch the saved ticket again by the returned RecId and swap
 * it into ticketList. They then refetch the focused tour date into tourDateList so both grids show
 * server values. ShowingEditor decides cell by cell which bandedGridView1 columns may be edited,
 * and CustomDrawCell colours rows using the same TicketId collection.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TicketList : XtraForm
    {
        /// <summary>
        /// Opens the charge picker for the focused ticket. The available charges are fetched again
        /// on every click for CurrentTourDate's tour, sub-region and date. The result is kept in
        /// the AvailableCharges field as well as being handed to the modal SelectCharge dialog
        /// together with this form.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Ticket oDr = (Ticket)bandedGridView1.GetFocusedRow();
            if (oDr == null)
            {
                return;
            }

            AvailableCharges = BelteTixMain.rClient.GetChargeForTicket((int)CurrentTourDate.TourId, (int)CurrentTourDate.SubRegionId, (DateTime)CurrentTourDate.TourDate1);

            SelectCharge selectCharge = new SelectCharge();
            selectCharge.AcanForm = this;
            selectCharge.OTicket = oDr;
            selectCharge.OTourChargeList = AvailableCharges;
            selectCharge.ShowDialog();
        }

        /// <summary>
        /// Opens the customer picker modally. It needs both a focused ticket and a focused tour
        /// date in bandedGridView2, and returns silently if either is missing. The tour date is
        /// passed both as a converted DateTime and as the whole object.
        /// </summary>
        private void repositoryItemButtonEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Ticket oDr = (Ticket)bandedGridView1.GetFocusedRow();
            if (oDr == null)
            {
                return;
            }
            TourDate tourDate = (TourDate)bandedGridView2.GetFocusedRow();
            if (tourDate == null)
            {
                return;
            }
            SelectCustomerList selectCustomerList = new SelectCustomerList();
            selectCustomerList.AcanForm = this;
            selectCustomerList.OTicket = oDr;
            selectCustomerList.ODate = Convert.ToDateTime(tourDate.TourDate1);
            selectCustomerList.OTDate = tourDate;
            selectCustomerList.ShowDialog();
        }
        /// <summary>
        /// Toggles a refund on the focused ticket. If any cancel count is above zero, the click
        /// undoes the refund; otherwise it refunds every passenger. Either way it is blocked when
        /// the vehicle check returns ErrorType 1 or when the Lock cell is 1.
        /// </summary>
        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
            if (oTicket == null) { return; }
            List<int> listeTicket = new List<int>();
            listeTicket.Add(oTicket.RecId);
            returnMessage oMesT = BelteTixMain.rClient.isTourVehiclAdded(listeTicket);
            if (oMesT.ErrorType == 1)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMesT.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (bandedGridView1.GetFocusedRowCellValue(colLock) != null)
            {
                int kilitli = (int)bandedGridView1.GetFocusedRowCellValue(colLock);
                if (kilitli == 1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet Kilitli"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            String onayMesaj = "İade İşlemini Onaylıyor Musunuz?";
            int btnRefund = 1;
            // The direction is chosen by the cancel totals. With Adult 2, Child 1 and Baby 0 and
            // no cancels, the sum is 0, so btnRefund stays 1 and a refund follows. Pressing again
            // sees a sum of 3, so btnRefund becomes 0 and the refund is undone.
            if (((oTicket.CancelAdult + oTicket.CancelChild) + oTicket.CancelBaby) > 0)
            {
                onayMesaj = "İade İşlemini İptal Etmeyi Onaylıyor Musunuz?";
                btnRefund = 0;
            }
            if (btnRefund == 1)
            {
                // Only a new refund is checked for usage. A non-empty list stops the refund, and
                // its entries are shown one per line under the heading message.
                List<String> cancelList = BelteTixMain.rClient.GetCancelableTicket(oTicket, true);
                if (cancelList.Count > 0)
                {
                    String LsMes = "";
                    foreach (String LsPax in cancelList)
                    {
                        LsMes = LsMes + LsPax + Environment.NewLine;
                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet kullanılmıştır :") + Environment.NewLine + LsMes);
                    return;
                }
            }

            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, onayMesaj), BelteTixMain.kelimeKontrol(Name, "Onay"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A ticket still in State.New is not changed here, even after the user confirms.
                if (oTicket.State != State.New)
                {
                    // Undoing zeroes all three cancel counts and NoShowType. Refunding copies
                    // Adult, Baby and Child into the cancel counts and sets NoShowType to 3.
                    if ((oTicket.CancelAdult + oTicket.CancelChild + oTicket.CancelBaby) > 0)
                    {
                        oTicket.CancelAdult = 0;
                        oTicket.CancelBaby = 0;
                        oTicket.CancelChild = 0;
                        oTicket.NoShowType = 0;
                        oTicket.State = State.Modified;
                    }
                    else
                    {
                        oTicket.CancelAdult = oTicket.Adult;
                        oTicket.CancelBaby = oTicket.Baby;
                        oTicket.CancelChild = oTicket.Child;
                        oTicket.NoShowType = 3;
                        oTicket.State = State.Modified;
                    }
                    // islem records whether the focused row is the grid's new-item row. That
                    // decides below how the reloaded ticket replaces the list entry.
                    if (bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle)) { islem = islemTipi.Yeni; } else { islem = islemTipi.Duzeltme; }
                    // Every ticket customer gets Cancel set to match the direction (1 for a
                    // refund, 0 for an undo) and is marked Modified so the update includes it.
                    foreach (TicketCustomer tc in oTicket.TicketCustomers)
                    {
                        if (tc.Customer1 != null) { tc.Customer1.State = State.Unchanged; }
                        if (tc.Customer1 != null && tc.Customer1.State == State.Detached)
                        {
                            tc.Customer1 = null;
                        }
                        if (btnRefund == 1)
                            tc.Cancel = 1;
                        else
                            tc.Cancel = 0;
                        tc.State = State.Modified;
                    }
                    // On any ErrorType other than SUCCESS, the server message is shown and nothing
                    // is reloaded. The ticket keeps its Modified state.
                    returnMessage oMes = BelteTixMain.rClient.UpdateTicket(oTicket, true, true, true, false, false, 0, false, true, Name);
                    if (oMes.ErrorType != (int)EnuErrorType.SUCCESS)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMes.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    newRow = null;
                    bandedGridView1.ClearColumnErrors();
                    Ticket oTic = BelteTixMain.rClient.GetTicket(oMes.RecId);
                    // For a new row, the saved ticket is assumed to be the last entry of
                    // ticketList. Otherwise the entry is found by RecId and left alone if no entry
                    // matches.
                    if (islem == islemTipi.Yeni)
                    {
                        ticketList[ticketList.Count - 1] = oTic;
                    }
                    else
                    {
                        int index = ticketList.FindIndex(p => p.RecId == oMes.RecId);
                        if (index >= 0)
                        {
                            ticketList[index] = oTic;
                        }
                        gridControl3.RefreshDataSource();
                    }
                    // Refetches the focused tour date so its figures in gridControl1 reflect the
                    // change. Any exception here, for example with no focused tour date, is caught
                    // so that the ticket state reset below still runs.
                    try
                    {
                        TourDate oDate = (TourDate)bandedGridView2.GetFocusedRow();
                        int id = oDate.RecId;
                        TourDate reloadedTourDate = BelteTixMain.rClient.GetTourDate(id);
                        int tourDateIndex = tourDateList.FindIndex(p => p.RecId == id);
                        if (tourDateIndex >= 0)
                        {
                            tourDateList[tourDateIndex] = reloadedTourDate;
                        }
                        gridControl1.RefreshDataSource();
                    }
                    catch
                    {

                    }
                    // The local ticket object goes back to Unchanged after a successful save, even
                    // though the list now holds the reloaded copy.
                    oTicket.State = State.Unchanged;
                }
            }
        }
        private void bandedGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {

        }
        /// <summary>
        /// Prepares a ticket in place and returns the same instance. Each child collection loses
        /// its back-reference object and gets its id field set to the ticket's RecId. Customer
        /// objects are dropped unless their State is Modified, and the Guide1, Guide2, Hotel1 and
        /// Operator1 references are cleared.
        /// </summary>
        private Ticket fixTicket(Ticket oTicket)
        {
            if (oTicket.TicketCommissions != null)
            {
                oTicket.TicketCommissions.ForEach(c => c.Ticket = null);
                oTicket.TicketCommissions.ForEach(c => c.TickecId = oTicket.RecId);
            }
            if (oTicket.TicketCustomers != null)
            {
                oTicket.TicketCustomers.ForEach(c => c.Ticket1 = null);
                oTicket.TicketCustomers.ForEach(c => c.Ticket = oTicket.RecId);
                foreach (TicketCustomer tc in oTicket.TicketCustomers)
                {
                    if (tc.Customer > 0)
                    {
                        if (tc.Customer1.State != State.Modified)
                        {
                            tc.Customer1 = null;
                        }
                    }
                }
            }
            if (oTicket.TicketCharges != null)
            {
                oTicket.TicketCharges.ForEach(c => c.Ticket = null);
                oTicket.TicketCharges.ForEach(c => c.TicketId = oTicket.RecId);
            }
            if (oTicket.TicketShops != null)
            {
                oTicket.TicketShops.ForEach(c => c.Ticket = null);
                oTicket.TicketShops.ForEach(c => c.TicketId = oTicket.RecId);
            }

            oTicket.Guide1 = null;
            oTicket.Guide2 = null;
            oTicket.Hotel1 = null;
            oTicket.Operator1 = null;
            return oTicket;
        }
        /// <summary>
        /// Cancels editing of the focused cell when any rule below forbids it. e.Cancel is only
        /// ever set to true, never reset, so each rule can veto independently.
        /// </summary>
        private void bandedGridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (bandedGridView1.GetFocusedRow() == null)
            {
                return;
            }

            // The permission, lock and manual-flag rules apply to every row except the grid's
            // new-item row.
            if (!((bandedGridView1.FocusedRowHandle < 0) && (bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))))
            {
                // Without duzeltYetkili, no existing row can be edited at all.
                if (duzeltYetkili == false)
                {
                    e.Cancel = true;
                }
                else
                {
                    if ((bandedGridView1.FocusedColumn == colAdult1) ||
                        (bandedGridView1.FocusedColumn == colBaby1) ||
                        (bandedGridView1.FocusedColumn == colChild1)
                        )
                    {
                        Ticket oDr = (Ticket)bandedGridView1.GetFocusedRow();

                        // Passenger counts of a saved ticket (RecId above 0) become read-only as
                        // soon as any of its charges has Lock 1. The user is told why.
                        if (oDr.RecId > 0)
                        {
                            List<TicketCharge> lockedCharges = oDr.TicketCharges.Where(c => c.Lock == 1).ToList<TicketCharge>();
                            if (lockedCharges.Count > 0)
                            {
                                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet Esnafı Kilitli"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }

                        }
                    }

                    // A Lock cell of 1 blocks every column. Otherwise, a positive colRecId1 value
                    // that the server reports as collected blocks editing unless AllowEdit is set.
                    if (bandedGridView1.GetFocusedRowCellValue(colLock) != null)
                    {
                        int kilitli = (int)bandedGridView1.GetFocusedRowCellValue(colLock);
                        int tourdateitem = (int)bandedGridView1.GetFocusedRowCellValue(colRecId1);
                        if (kilitli == 1)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            if (tourdateitem > 0)
                            {
                                bool lbCollected = BelteTixMain.rClient.IsCollected(tourdateitem);
                                if (lbCollected)
                                {
                                    if (!AllowEdit)
                                    {
                                        e.Cancel = true;
                                    }
                                }
                            }
                        }
                    }
                }
                // Null flag cells count as 0. With ManuelPrice 0 the tour price is fixed, and with
                // ManuealTicket 1 the ticket number and serial cannot be changed.
                byte Manual = bandedGridView1.GetFocusedRowCellValue(colManuealTicket) == null ? (byte)0 : (byte)bandedGridView1.GetFocusedRowCellValue(colManuealTicket);
                byte Manuelprice = bandedGridView1.GetFocusedRowCellValue(colManuelPrice) == null ? (byte)0 : (byte)bandedGridView1.GetFocusedRowCellValue(colManuelPrice);
                if (Manuelprice == (byte)0)
                {
                    if ((bandedGridView1.FocusedColumn == colTourPrice))
                    {
                        e.Cancel = true;
                    }
                }
                if (Manual == 1)
                {
                    if ((bandedGridView1.FocusedColumn == colTicketNo) || (bandedGridView1.FocusedColumn == colSerial))
                    {
                        e.Cancel = true;
                    }
                }
            }
            // The two discount fields exclude each other on data rows. For example, a DiscountPlus
            // of 5 locks the Discount column, and a Discount of 10 locks DiscountPlus.
            if (bandedGridView1.FocusedRowHandle >= 0)
            {
                decimal indirimPlus = 0;
                decimal indirim = 0;
                if (bandedGridView1.GetFocusedRowCellValue(colDiscountPlus) != null)
                {
                    indirimPlus = Convert.ToDecimal(bandedGridView1.GetFocusedRowCellValue(colDiscountPlus));
                }
                if (bandedGridView1.GetFocusedRowCellValue(colDiscount) != null)
                {
                    indirim = Convert.ToDecimal(bandedGridView1.GetFocusedRowCellValue(colDiscount));
                }
                if ((indirimPlus > 0) && (bandedGridView1.FocusedColumn == colDiscount)) { e.Cancel = true; }
                if ((indirim > 0) && (bandedGridView1.FocusedColumn == colDiscountPlus)) { e.Cancel = true; }
            }

            // Convert.ToInt32 turns a null cell into 0, so a row without a RecId is looked up as
            // id 0.
            int ticketId = Convert.ToInt32(bandedGridView1.GetFocusedRowCellValue(colRecId));
            int manuelPriceFlag = Convert.ToInt32(bandedGridView1.GetFocusedRowCellValue(colManuelPrice));
            // For tickets listed in TicketId only the ManuelPrice column stays editable while that
            // flag is 0. Once the flag is set, Discount, DiscountPlus, Currency and TourPrice open
            // up too.
            if (TicketId.Contains(ticketId))
            {

                if (bandedGridView1.FocusedColumn != colManuelPrice)
                {
                    if (manuelPriceFlag == 0)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if ((bandedGridView1.FocusedColumn != colDiscount) && (bandedGridView1.FocusedColumn != colDiscountPlus) && (bandedGridView1.FocusedColumn != colCurrency) && (bandedGridView1.FocusedColumn != colTourPrice))
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the row being edited repHotel and repTourPacket, and every other row the
        /// repHotelAll and repTourPacketAll editors.
        /// </summary>
        private void bandedGridView1_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            System.Data.DataRow oRow = bandedGridView1.GetDataRow(e.RowHandle);
            if (e.Column == colHotel)
            {
                if (e.RowHandle == bandedGridView1.FocusedRowHandle)
                {
                    e.RepositoryItem = repHotel;
                }
                else
                {
                    e.RepositoryItem = repHotelAll;
                }
            }
            if (e.Column == colTourPacketId)
            {

                if (e.RowHandle == bandedGridView1.FocusedRowHandle)
                {
                    e.RepositoryItem = repTourPacket;
                }
                else
                {
                    e.RepositoryItem = repTourPacketAll;
                }
            }
        }

        /// <summary>
        /// Colours data rows only, since negative handles are skipped. Tickets in TicketId are
        /// orange, and Pending tickets are MediumAquamarine. Pending is applied second, so it wins
        /// when both hold.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle > -1)
            {
                Ticket oDr = (Ticket)bandedGridView1.GetRow(e.RowHandle);
                if (oDr == null)
                {
                    return;
                }

                if (TicketId.Contains(oDr.RecId))
                {
                    e.Appearance.BackColor = Color.Orange;
                }

                if (oDr.Pending == true)
                {
                    e.Appearance.BackColor = Color.MediumAquamarine;
                }
            }
        }

        /// <summary>
        /// Recalculates the focused ticket after confirmation. It runs only when the ticket has no
        /// unsaved local changes, that is, when its State is Unchanged.
        /// </summary>
        private void simpleButton3_Click_1(object sender, EventArgs e)
        {
            Ticket oTicket = (Ticket)bandedGridView1.GetFocusedRow();
            if (oTicket == null) { return; }
            if (oTicket.State != State.Unchanged) { return; }

            String onayMesaj = "Bilet Yeniden Hesaplanacak. Onaylıyor Musunuz?";
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, onayMesaj), BelteTixMain.kelimeKontrol(Name, "Onay"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Each charge's tour charge definition is fetched one call at a time. A charge
                // whose definition has Necessary 1 and that is still unapproved gets Approval 1,
                // copies Necessary and ChargeType, and is marked Modified.
                foreach (TicketCharge tc in oTicket.TicketCharges)
                {
                    TourCharge oCharge = BelteTixMain.rClient.GetTourCharge(tc.TourChargeId);
                    if (oCharge.Necessary == 1)
                    {
                        if (tc.Approval == 0)
                        {
                            tc.Approval = 1;
                            tc.Necessary = oCharge.Necessary;
                            tc.ChargeType = oCharge.ChargeType;
                            tc.State = State.Modified;
                        }
                    }
                }
                oTicket.State = State.Modified;

                // The edit is treated as a correction, so the reloaded ticket replaces its list
                // entry by RecId.
                islem = islemTipi.Duzeltme;

                // Same update call as the refund path, with one extra trailing true argument.
                returnMessage oMes = BelteTixMain.rClient.UpdateTicket(oTicket, true, true, true, false, false, 0, false, true, Name, true);
                if (oMes.ErrorType != (int)EnuErrorType.SUCCESS)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMes.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                newRow = null;
                bandedGridView1.ClearColumnErrors();
                Ticket oTic = BelteTixMain.rClient.GetTicket(oMes.RecId);
                if (islem == islemTipi.Yeni)
                {
                    ticketList[ticketList.Count - 1] = oTic;
                }
                else
                {
                    int index = ticketList.FindIndex(p => p.RecId == oMes.RecId);
                    if (index >= 0)
                    {
                        ticketList[index] = oTic;
                    }
                    gridControl3.RefreshDataSource();
                    // The detail binding sources are rebuilt from the reloaded ticket. Customers
                    // exclude the Deleted state, while shops and charges also require Deleted not
                    // 1 and Approval 1, so unapproved charges stay hidden.
                    ticketCommissionsBindingSource.DataSource = oTic.TicketCommissions;
                    ticketCustomersBindingSource.DataSource = oTic.TicketCustomers.Where(p => p.State != State.Deleted).ToList();
                    ticketShopsBindingSource.DataSource = oTic.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                    ticketChargesBindingSource.DataSource = oTic.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                    // Packets for the ticket's tour count as active when Passive is null or 0.
                    // Only those are passed to DoPacketFilter.
                    List<TourPacket> packetList = BelteTixMain.rClient.GetTourPacketForTicket((int)oTic.TourDate1.TourId).Where(p => p.Passive.GetValueOrDefault() == 0).ToList();
                    DoPacketFilter(packetList);
                }
                // Same tour date refresh as the refund path. Failures are caught so the cursor and
                // state resets below still run.
                try
                {
                    TourDate oDate = (TourDate)bandedGridView2.GetFocusedRow();
                    int id = oDate.RecId;
                    TourDate reloadedTourDate = BelteTixMain.rClient.GetTourDate(id);
                    int tourDateIndex = tourDateList.FindIndex(p => p.RecId == id);
                    if (tourDateIndex >= 0)
                    {
                        tourDateList[tourDateIndex] = reloadedTourDate;
                    }
                    gridControl1.RefreshDataSource();
                }
                catch
                {

                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
                oTicket.State = State.Unchanged;
            }
        }
    }
}
