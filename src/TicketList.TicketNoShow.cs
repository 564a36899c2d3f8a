/*
 * Handles edits to the ticket focused in bandedGridView1 on this form: moving it to another tour
 * date, recording cancellation counts, applying a no-show or price operation from a popup, opening
 * lookup editors and showing the ticket's change log. Each save follows the same pattern: read the
 * focused Ticket, change its fields, set State flags (Update, Delete, Unchanged), send it through
 * BelteTixMain.rClient.UpdateTicket, and show the returned message when ErrorType is nonzero. On
 * success, the code refreshes the local ticketList entry or the whole list, plus the detail
 * binding sources. Form fields such as ticketList, oldorjinalTicket, lastselectedindex and
 * soucheIndex carry state between these handlers. The no-show form and the operation popup are
 * gated by YetkiKontrol.
 */
#region using

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

#endregion using

namespace BelteTix
{
    public partial class TicketList : XtraForm
    {
        /// <summary>
        /// Moves the focused ticket to oFoundedTD, reprices it and saves it. Shops and charges are
        /// dropped, the packet is cleared when the tour changes, and vehicle links are removed. A
        /// zero price on a non-free tour restores oldorjinalTicket without saving. On success the
        /// list for CurrentTourDate is reloaded and the detail grids are rebound to the newly
        /// focused row.
        /// </summary>
        public void ChangeTourDate(BelteTix.Data.TourDate oFoundedTD)
        {
            BelteTix.Data.Ticket oTicket = (BelteTix.Data.Ticket)bandedGridView1.GetFocusedRow();
            // Captured before TourDate1 is replaced so the check further down can tell whether the
            // tour itself changed. `.Value` throws if the current date has no TourId.
            int lnoldtourid = oTicket.TourDate1.TourId.Value;
            // oList holds only this ticket's RecId for isTourVehiclAdded. templst is passed empty
            // to UpdateTourVehicleTicketList.
            List<int> oList = new List<int>();
            List<int>templst = new List<int>(); 
            oList.Add(oTicket.RecId);

            oTicket.TourDate1 = oFoundedTD;
            oTicket.TourDate1.Tour = oFoundedTD.Tour;
            // A null Free on the tour stays null on the ticket rather than becoming 0.
            oTicket.Free = oFoundedTD.Tour.Free == null ? (int?)null : Convert.ToInt32(oFoundedTD.Tour.Free);
            // The Currency and TourDate key are only rewritten when the ticket already has a
            // non-empty currency. Otherwise only the TourDate1 navigation property changes.
            if (!string.IsNullOrEmpty(Convert.ToString(oTicket.Currency)))
            {
                oTicket.Currency = oFoundedTD.Tour.Currency;
                oTicket.TourDate = oFoundedTD.RecId;
            }
            oTicket.State = State.Update;
            // All shop and charge rows are marked for deletion, so the saved ticket keeps none of
            // them.
            foreach (TicketShop lntc in oTicket.TicketShops)
            {
                lntc.State = State.Delete;
            }
            foreach (TicketCharge lntc in oTicket.TicketCharges)
            {
                lntc.State = State.Delete;
            }
            // The packet is cleared only when the new date belongs to a different tour. Moving to
            // another date of the same tour keeps the packet.
            if (oFoundedTD.TourId != lnoldtourid)
            {
                oTicket.TourPacketId = null;
            }
            // With a nonzero ManuelPrice the stored TourPrice is kept (e.g. 50 stays 50).
            // Otherwise the server computes the price for the ticket's new date.
            double lnPrice = oTicket.TourPrice.GetValueOrDefault();
            if (oTicket.ManuelPrice.GetValueOrDefault() == 0)
            {
                lnPrice = Convert.ToDouble(BelteTixMain.rClient.getTicketPrice(oTicket));
            }
            oTicket.TourPrice = Convert.ToDouble(lnPrice);
            // Example: TourPrice 100, Discount 10, DiscountPlus 5 gives 95. If any operand is
            // null, the result is null and the extras step below is skipped.
            oTicket.NetPrice = oTicket.TourPrice - oTicket.Discount + oTicket.DiscountPlus;
            if (oTicket.NetPrice > 0)
            {
                // Extras are recalculated only for a positive net price. The server's NetPrice,
                // ExtraPrice and extras replace the local ones only when at least one extra comes
                // back.
                BelteTix.Data.Ticket oData = BelteTixMain.rClient.CalculateTicketExtra(oTicket);
                if (oData.TicketExtras != null && oData.TicketExtras.Count > 0)
                {
                    oTicket.NetPrice = oData.NetPrice;
                    oTicket.ExtraPrice = oData.ExtraPrice;
                    oTicket.TicketExtras = oData.TicketExtras;
                }
            }
            // Free tours (Free == 1) may have a zero price. For any other tour, a zero price
            // aborts before anything is sent to the server.
            if (oFoundedTD.Tour.Free == null || (int)oFoundedTD.Tour.Free != 1)
            {
            if (lnPrice == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet Tutarı 0"));
                // The focused row is the already modified oTicket, so its RecId locates the slot.
                // That slot gets the oldorjinalTicket snapshot back and the row is repainted.
                BelteTix.Data.Ticket oOldTicket = (BelteTix.Data.Ticket)bandedGridView1.GetRow(bandedGridView1.FocusedRowHandle);
                int crindex = ticketList.FindIndex(p => p.RecId == oOldTicket.RecId);
                if (crindex >= 0)
                {
                    ticketList[crindex] = this.oldorjinalTicket;
                    bandedGridView1.RefreshRow(bandedGridView1.FocusedRowHandle);
                }
                return;
            }
            }
            //ara turun silinmesi lazım.
            BelteTix.Framework.returnMessage oMessage = BelteTixMain.rClient.isTourVehiclAdded(oList);
            // A non-empty message means the ticket has vehicle assignments. Every link is marked
            // for deletion and saved before the ticket itself.
            if (oMessage.Message.ToString().Trim().Length > 0)
            {
                List<TourVehicleTicket> oVehicleTicket = BelteTixMain.rClient.GetTourVehicleTicketList(oTicket.RecId);
                foreach (TourVehicleTicket lntc in oVehicleTicket)
                {
                    lntc.State = State.Delete;
                }
                BelteTixMain.rClient.UpdateTourVehicleTicketList(oVehicleTicket, templst, 0);
            }
            BelteTix.Framework.returnMessage oMes = BelteTixMain.rClient.UpdateTicket(oTicket, true, true, true, false, false, 0, false, true,Name, false, true, 1);
            if (oMes.ErrorType != 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMes.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure, focus goes back to the handle kept in lnFocusedRowHandle. The local
                // ticket object stays modified.
                bandedGridView1.FocusedRowHandle = lnFocusedRowHandle;
            }
            else
            {
                // The whole list is reloaded for the displayed date, so a ticket moved to another
                // date drops out. The focused row is then read again and may be a different ticket
                // or null.
                ticketList = BelteTixMain.rClient.GetTicketlist(CurrentTourDate.RecId);
                ticketBindingSource.DataSource = ticketList;
                oTicket = (BelteTix.Data.Ticket)bandedGridView1.GetFocusedRow();
                if (oTicket != null)
                {
                    ticketCommissionsBindingSource.DataSource = oTicket.TicketCommissions;
                    // Detail grids show only rows not marked for deletion. Shops and charges must
                    // also have Deleted != 1 and Approval == 1.
                    ticketCustomersBindingSource.DataSource = oTicket.TicketCustomers.Where(p => p.State != State.Delete).ToList();
                    ticketShopsBindingSource.DataSource = oTicket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Delete && p.Approval == 1).ToList();
                    ticketChargesBindingSource.DataSource = oTicket.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Delete && p.Approval == 1).ToList();
                    // Only packets whose Passive is 0 or null are offered for the focused ticket's
                    // tour.
                    List<TourPacket> lnTp = BelteTixMain.rClient.GetTourPacketForTicket(oTicket.TourDate1.TourId.Value).Where(p=>p.Passive.GetValueOrDefault()==0).ToList();
                    DoPacketFilter(lnTp);
                }
                else
                {
                    // No ticket is focused after the reload, so every detail source is reset.
                    ticketCommissionsBindingSource.DataSource = ""; ticketCustomersBindingSource.DataSource = ""; ticketChargesBindingSource.DataSource = ""; ticketShopsBindingSource.DataSource = ""; tourPacketBindingSource.DataSource = "";
                }
            }
        }

        /// <summary>
        /// Ignores the actual selected index. The first change sets 0, and each later change flips
        /// between 0 and 1, e.g. -1 → 0 → 1 → 0.
        /// </summary>
        private void repositoryItemRadioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lastselectedindex == -1)
            {
                lastselectedindex = 0;
            }
            else
            {
                if (lastselectedindex == 0)
                {
                    lastselectedindex = 1;
                }
                else
                {
                    lastselectedindex = 0;
                }
            }
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // The region editor is shown and opened only when region groups exist. The sub-region
            // value is reset so it cannot belong to a previously chosen region.
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if(((BindingSource)this.formGroupBindingSource).Count>0)
            {
            this.searchLookUpEdit4.Visible = true;
            this.searchLookUpEdit4.BringToFront();
            this.searchLookUpEdit4.ShowPopup();

            this.subRegionLookUpEdit.EditValue = null;
            }

        }

        /// <summary>
        /// The Close button undoes simpleButton6: it clears the value and hides the editor.
        /// </summary>
        private void searchLookUpEdit4_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
            {
                ((SearchLookUpEdit)sender).EditValue = null;
                ((SearchLookUpEdit)sender).Visible = false;
            }
          
        }

        /// <summary>
        /// Unlike the region editor, this one is only cleared and stays visible.
        /// </summary>
        private void subRegionLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
            {
                ((SearchLookUpEdit)sender).EditValue = null;
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            // Same flow as the region button, but for tour groups; the tour selection is reset.
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            if (((BindingSource)this.formGroupBindingSource).Count > 0)
            {
            this.TourGroupsearchLookUpEdit.Visible = true;
            this.TourGroupsearchLookUpEdit.BringToFront();
            this.TourGroupsearchLookUpEdit.ShowPopup();

            this.ToursearchLookUpEdit.EditValue = null;
            }

        }

        /// <summary>
        /// Stores the cancelled adult, child and baby counts on the focused ticket, both in the
        /// grid cells and on the entity, and saves it. On success it swaps a fresh server copy into
        /// ticketList, reloads the focused tour date and marks the local ticket and customers
        /// Unchanged.
        /// </summary>
        public void CancelTicket(int Adult, int Child, int Baby)
        {
            BelteTix.Data.Ticket oTicket = (BelteTix.Data.Ticket)bandedGridView1.GetFocusedRow();
            if (oTicket != null)
            {
                // Cell values keep the visible row in step with the entity fields set just after.
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colCancelAdult, Adult);
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colCancelChild, Child);
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colCancelBaby, Baby);

                oTicket.CancelAdult = Adult;
                oTicket.CancelBaby = Baby;
                oTicket.CancelChild = Child;
                islem = islemTipi.Duzeltme;
                // Customers whose Customer1 is flagged Deleted lose that reference before the
                // ticket is sent.
                foreach (TicketCustomer lntc in oTicket.TicketCustomers)
                {
                    if (lntc.Customer1.State == State.Deleted)
                    {
                        lntc.Customer1 = null;
                    }
                }
                // A ticket still in New state keeps it; any other state becomes Update.
                if (oTicket.State != State.New)
                {
                    oTicket.State = State.Update;
                }
                BelteTix.Framework.returnMessage oMes = BelteTixMain.rClient.UpdateTicket(oTicket, true, true, true, false, false, 0, false, true, Name, false, true, 0);
                if (oMes.ErrorType != 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMes.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    newRow = null;
                    bandedGridView1.ClearColumnErrors();
                    // The saved ticket is fetched again by the RecId the server returned. If
                    // ticketList has no such RecId, the list is left as is.
                    BelteTix.Data.Ticket oData = BelteTixMain.rClient.GetTicket(oMes.RecId);
                    int crindex = ticketList.FindIndex(p => p.RecId == oMes.RecId);
                    if (crindex >= 0)
                    {
                        ticketList[crindex] = oData;
                    }
                    gridControl3.RefreshDataSource();

                    ticketCustomersBindingSource.DataSource = oData.TicketCustomers.Where(p => p.State != State.Delete).ToList();

                    //turu tekrar set et
                    try
                    {
                        // Throws when no tour date row is focused; the empty catch below discards
                        // that or any failed reload, and the ticket save stands.
                        TourDate ts = (TourDate)bandedGridView2.GetFocusedRow();
                        int LnRecId = ts.RecId; //backup eidyoruz;
                        TourDate oTourDate = BelteTixMain.rClient.GetTourDate(LnRecId);
                        int tourDindex = tourDateList.FindIndex(p => p.RecId == LnRecId);
                        if (tourDindex >= 0)
                        {
                            tourDateList[tourDindex] = oTourDate;
                        }
                        gridControl1.RefreshDataSource();
                    }
                    catch
                    { }

                    // These resets apply to the local object sent for saving, not to oData, which
                    // now sits in ticketList.
                    oTicket.State = State.Unchanged;

                    foreach (TicketCustomer ln in oTicket.TicketCustomers)
                    {
                        ln.State = State.Unchanged;
                    }
                    gridControl4.RefreshDataSource();

                }
            }

        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            BelteTix.Data.Ticket oTicket = (BelteTix.Data.Ticket)bandedGridView1.GetFocusedRow();
            if (oTicket != null)
            {
                // FirstOrDefault returns null when no "Tickets"/"Genel" authority entry exists,
                // and reading RecId then throws. The BiletAyirma right is checked against that
                // entry.
                if (!BelteTixMain.YetkiKontrol("Tickets", BelteTixMain.AuthorityList.Where(cl => cl.FormName == "Tickets" && cl.Remark == "Genel").Select(cl => new { cl.RecId }).FirstOrDefault().RecId, islemTipi.BiletAyirma))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetkiniz Yok"));

                }
                else
                {
                    // The no-show form opens as an MDI child of the open "MainForm" and receives
                    // the ticket's customer list. Nothing is saved here.
                    TicketNoShowForm frm = new TicketNoShowForm();
                    frm.MdiParent = (BelteTix.MainForm)Application.OpenForms["MainForm"];
                    frm.TicketCustomerList = oTicket.TicketCustomers;
                    frm.Show();
                }
            }
        }

        private void simpleButton11_Click(object sender, EventArgs e)
        {
            BelteTix.Data.Ticket oTicket = (BelteTix.Data.Ticket)bandedGridView1.GetFocusedRow();
            if (oTicket != null)
            {
                if (!BelteTixMain.YetkiKontrol("Tickets", BelteTixMain.AuthorityList.Where(cl => cl.FormName == "Tickets" && cl.Remark == "Genel").Select(cl => new { cl.RecId }).FirstOrDefault().RecId, islemTipi.BiletIslem))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetkiniz Yok"));

                }
                else
                {
                    // The ticket grid stays disabled while the popup is open. simpleButton9 or
                    // biletoperasyonu enables it again.
                    gridControl3.Enabled = false;
                    this.popupContainerControl1.Show();
                }
            }
        }

        private void simpleButton9_Click(object sender, EventArgs e)
        {
            gridControl3.Enabled = true;
            this.popupContainerControl1.Hide();
        }

        private void simpleButton10_Click(object sender, EventArgs e)
        {
            // The wait form surrounds the operation. If the user answers No, it stays up until the
            // check after the call closes it.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            BelteTixMain.Splash.ShowWaitForm();
            biletoperasyonu(); 
            if (BelteTixMain.Splash.IsSplashFormVisible)
            BelteTixMain.Splash.CloseWaitForm();          
        }
        /// <summary>
        /// Confirms, then reloads the focused ticket from the server and applies the popup options:
        /// zero charges, zero or sign-flipped commissions, zero or manual net price and no-show
        /// type. It saves with flags derived from those options, recalculates the people counts of
        /// linked tour vehicles and reloads the grids.
        /// </summary>
        private void biletoperasyonu()
        {
            // Pending window messages are processed before the modal confirmation opens.
            Application.DoEvents();
            DialogResult lndr = DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Kaydı Değiştirmeyi Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Onay"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (lndr == DialogResult.No)
                {
                    this.popupContainerControl1.Hide();
                    gridControl3.Enabled = true;
                }
                else
                {
                    // Closes the wait form only when it is visible, the same guard used
                    // elsewhere.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    gridControl3.Enabled = true; 
                    // Both focused row handles are kept in form fields before datayenile reloads
                    // the grids.
                    soucheIndex = bandedGridView1.FocusedRowHandle;
                    soucheIndexTourDate = bandedGridView2.FocusedRowHandle;
                    BelteTix.Data.Ticket oTicket = (BelteTix.Data.Ticket)bandedGridView1.GetFocusedRow();

                    if (oTicket != null)
                    {
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.ShowWaitForm();
                        }
                        // Options are applied to the server's current copy, not to the grid row.
                        oTicket = BelteTixMain.rClient.GetTicket(oTicket.RecId);

                        if (esnafchk.Checked)
                        {
                            oTicket.TicketCharges.ForEach(c => c.Amount = 0);
                            oTicket.TicketCharges.ForEach(c => c.State = State.Update);
                        }
                        if (komisyon.Checked)
                        {
                            oTicket.TicketCommissions.ForEach(c => c.Amount = 0);
                            oTicket.TicketCommissions.ForEach(c => c.State = State.Update);
                        }
                        // Checked makes each commission non-positive (20 → -20); unchecked makes
                        // each non-negative (-20 → 20). Both branches mark every commission
                        // Update, and amounts already zeroed by komisyon stay 0.
                        if (minusCommision.Checked)
                        {
                            foreach (TicketCommission lntc in oTicket.TicketCommissions)
                            {
                                if (lntc.Amount >= 0)
                                {
                                    lntc.Amount = lntc.Amount * -1;
                                }
                            }
                            oTicket.TicketCommissions.ForEach(c => c.State = State.Update);
                        }
                        else
                        {
                            foreach (TicketCommission lntc in oTicket.TicketCommissions)
                            {
                                if (lntc.Amount < 0)
                                {
                                    lntc.Amount = lntc.Amount * -1;
                                }
                            }
                            oTicket.TicketCommissions.ForEach(c => c.State = State.Update);
                        }
                        // Recalculation is passed as true unless a fixed zero price or a manual
                        // price was chosen.
                        bool LnRelRecalc = true;
                        if (fiyat.Checked)
                        {
                            oTicket.NetPrice = 0;
                            oTicket.ManuelPrice = 1;
                            LnRelRecalc = false;
                        }
                        if (manuel.Checked)
                        {
                            // A positive calcEdit4 is a percentage of the current net, e.g. net
                            // 200 and 25 give 50 in calcEdit8. Otherwise calcEdit8 is used as the
                            // new net. With fiyat also checked, net is already 0, so a percentage
                            // gives 0.
                            if (Convert.ToDouble(calcEdit4.EditValue) > 0)
                            {
                                calcEdit8.EditValue = (oTicket.NetPrice / 100) * Convert.ToDouble(calcEdit4.EditValue);
                            }
                            oTicket.NetPrice = Convert.ToDouble(calcEdit8.EditValue);
                            oTicket.ManuelPrice = 1;
                            LnRelRecalc = false;
                        }

                        oTicket.NoShowType = Convert.ToByte(radioGroup1.SelectedIndex);
                        // Index 3 cancels every adult, child and baby on the ticket; any other
                        // index resets all three cancel counts to 0.
                        if (Convert.ToByte(radioGroup1.SelectedIndex) == 3)
                        {
                            oTicket.CancelAdult = oTicket.Adult;
                            oTicket.CancelChild = oTicket.Child;
                            oTicket.CancelBaby = oTicket.Baby;
                        }
                        else
                        {
                            oTicket.CancelAdult = 0;
                            oTicket.CancelChild = 0;
                            oTicket.CancelBaby = 0;
                        }
                        oTicket.State = State.Update;
                        // Each `(x.Checked ? 0 : 1) == 0 ? false : true` equals `!x.Checked`. So
                        // komisyon controls the second argument and esnafchk controls the third,
                        // sixth, eighth and eleventh, while LnRelRecalc fills the first and
                        // twelfth.
                        BelteTix.Framework.returnMessage oMes = BelteTixMain.rClient.UpdateTicket(oTicket, LnRelRecalc,(komisyon.Checked?0:1)==0?false:true, (esnafchk.Checked ? 0 : 1) == 0 ? false : true,true, (esnafchk.Checked ? 0 : 1) == 0 ? false : true, 0, (esnafchk.Checked ? 0 : 1) == 0 ? false : true,false, Name, (esnafchk.Checked ? 0 : 1) == 0 ? false : true, LnRelRecalc,1);

                        if (oMes.ErrorType != 0)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                                BelteTixMain.Splash.CloseWaitForm();
                            DevExpress.XtraEditors.XtraMessageBox.Show(oMes.Message);
                        }
                        else
                        {
                            List<TourVehicleTicket> oVehicleTicket = BelteTixMain.rClient.GetTourVehicleTicketList(oTicket.RecId);
                            // Distinct TourVehicle ids of the ticket's vehicle links are
                            // collected; `.Value` throws for a link with no TourVehicle.
                            List<int> lnAraTurlar = oVehicleTicket.GroupBy(c => c.TourVehicle).Select(h => h.Key.Value).ToList();
                            if (lnAraTurlar.Count > 0)
                            {
                                BelteTix.Framework.returnMessage oMesVehicle = BelteTixMain.rClient.CalcTourVehiclePeople(lnAraTurlar);
                                if (oMesVehicle.ErrorType != 0)
                                {
                                    if (BelteTixMain.Splash.IsSplashFormVisible)
                                        BelteTixMain.Splash.CloseWaitForm();
                                    DevExpress.XtraEditors.XtraMessageBox.Show(oMesVehicle.Message);
                                }
                            }

                        }
                        // Runs whether or not the save or the vehicle recalculation failed.
                        datayenile();
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();
                        this.popupContainerControl1.Hide();
                    }
                }
               
        }

        private void simpleButton12_Click(object sender, EventArgs e)
        {
            try
            {
                BelteTix.Data.Ticket oTicket = (BelteTix.Data.Ticket)bandedGridView1.GetFocusedRow();
                if (oTicket != null)
                {
                    // A null RecordDate is passed as 1 January of year 1, the same value
                    // GetValueOrDefault would give. Any exception while opening the log is shown
                    // as a message.
                    LogList oLog = new LogList { objrecorddate=oTicket.RecordDate==null?new DateTime(1,1,1):oTicket.RecordDate.GetValueOrDefault(), TableName = "Ticket", RecId = oTicket.RecId };
                    oLog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The Close button clears the selection but leaves the editor visible.
        /// </summary>
        private void searchLookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
            {
                searchLookUpEdit1.EditValue = null;
            }
        }
    }
}
