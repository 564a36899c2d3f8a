/*
 * Saves an edited ticket row when grid focus leaves it, and fills a newly added ticket row with
 * defaults taken from the focused tour date. When focus moves, the previous row is checked by
 * HataKontrol, confirmed if it was an update, sent through UpdateTicket, reloaded from the server
 * into ticketList, and its tour date is refreshed. After that, the detail binding sources are
 * rebound to the newly focused ticket. InitNewRow stores the prepared ticket in newRow with State
 * Insert, and the next focus change picks it up and saves it as islemTipi.Yeni. Both handlers
 * share the fields newRow, editedTicket, islem, orjinalTicket, oldorjinalTicket and ticketList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class TicketList : DevExpress.XtraEditors.XtraForm
    {
        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (bandedGridView1.RowCount >= 0)
            {
                // The hotel list is narrowed to the focused row's transfer region. For example, if
                // TransferRegionId is 5 and the regions with SubRegionId 5 have RecIds 11 and 12,
                // only hotels whose Region is 11 or 12 are offered.
                if (bandedGridView1.GetFocusedRowCellValue(colTransferRegionId) != null)
                {
                    var LRegion = BelteTixMain.regionList.AsEnumerable().Where(cl => cl.SubRegionId == (int)bandedGridView1.GetFocusedRowCellValue(colTransferRegionId)).Select(cl => (int?)cl.RecId).ToList();
                    hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region)).Select(cl => new lk<string, string, int>(cl.HotelCode, cl.HotelName, cl.RecId)).ToList();
                }
                else
                {
                    // An empty string as DataSource leaves the hotel lookup with no hotel rows
                    // when the ticket has no transfer region.
                    hotelBindingSource.DataSource = "";
                }
                // Leaving the new-item row means the pending ticket is the one built in
                // InitNewRow. If focus lands on the last list entry while newRow is still set, the
                // handler returns at once, so no save happens and the detail sources are not
                // rebound.
                if (bandedGridView1.IsNewItemRow(e.PrevFocusedRowHandle))
                {
                    if (ticketList != null)
                        if (e.FocusedRowHandle == ticketList.Count - 1)
                        {
                            if (newRow != null)
                                return;
                        }
                    islem = islemTipi.Yeni;
                    editedTicket = newRow;
                }
                else
                {
                    // Otherwise the row being left is the edited ticket, and its State chooses
                    // islem. A NoChange row leaves islem as it was, but the save block below skips
                    // it anyway.
                    editedTicket = (BelteTix.Data.Ticket)bandedGridView1.GetRow(e.PrevFocusedRowHandle);
                    if (editedTicket != null)
                    {
                        if (editedTicket.State == BelteTix.Data.State.Update)
                        {
                            islem = islemTipi.Duzeltme;
                        }
                        if (editedTicket.State == BelteTix.Data.State.Insert)
                        {
                            islem = islemTipi.Yeni;
                        }
                    }
                }
                if ((BelteTix.Data.Ticket)bandedGridView1.GetRow(e.FocusedRowHandle) != null)
                {
                    // orjinalTicket is set from the newly focused row before any save, so it
                    // reflects that row as it was when it gained focus.
                    orjinalTicket = BelteTixMain.DataContractSerialization<BelteTix.Data.Ticket>((BelteTix.Data.Ticket)bandedGridView1.GetRow(e.FocusedRowHandle));
                }


                if (editedTicket != null)
                {
                    if (editedTicket.State != BelteTix.Data.State.NoChange)
                    {
                        // HataKontrol's result is used as an error message: a blank or
                        // whitespace-only result lets the save go ahead, and anything else is
                        // shown and the row is left unsaved with its State unchanged.
                        string Ltmp = HataKontrol(editedTicket);
                        if (Ltmp.Trim().Length == 0)
                        {
                            // LBol decides whether to save. When kayitsor is false nothing is
                            // saved and the row is reverted. Only Update rows ask for
                            // confirmation, so Insert rows are saved without a prompt.
                            Boolean LBol = true;
                            if (kayitsor == false)
                            {
                                LBol = false;
                            }
                            else
                            {
                                if (editedTicket.State == BelteTix.Data.State.Update)
                                {
                                    var Result1 = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Değiştirmeyi Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Onay"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (Result1 == DialogResult.No)
                                    {
                                        LBol = false;
                                    }
                                }
                            }

                            if (LBol)
                            {
                                // lnFocusedRowHandle is where focus goes back if the server
                                // rejects the save. A new ticket sits at the last list index, and
                                // an edited one at the handle it was left from.
                                if (islem == islemTipi.Yeni)
                                    lnFocusedRowHandle = ticketList.Count - 1;
                                else
                                    lnFocusedRowHandle = e.PrevFocusedRowHandle;

                                // Any customer whose Customer1 has State Passive loses that
                                // reference before the ticket is sent to UpdateTicket.
                                foreach (var item in editedTicket.TicketCustomers)
                                {
                                    if (item.Customer1.State == BelteTix.Data.State.Passive)
                                        item.Customer1 = null;
                                }

                                eskiRow = e.PrevFocusedRowHandle;

                                // A nonzero ErrorType stops here: the server message is shown,
                                // focus returns to the rejected row, and the row keeps its State,
                                // so leaving it again retries the save.
                                var oMes = BelteTixMain.rClient.UpdateTicket(editedTicket, true, true, true, false, false, 0, false, true, this.Name, false, true, 0);
                                if (oMes.ErrorType != 0)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, oMes.Message), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    bandedGridView1.FocusedRowHandle = lnFocusedRowHandle;
                                    return;
                                }

                                if (editedTicket.State == BelteTix.Data.State.Update)
                                {
                                    // Mail is only considered for updates when MailSend is 1, and
                                    // only if today's log for this user and ticket has entries.
                                    // mailgonder runs on its own thread, so the grid does not wait
                                    // for it, and olog is a field so that data stays reachable
                                    // after this handler returns.
                                    if (BelteTixMain.RenlatorParamater.MailSend == 1)
                                    {
                                        olog = BelteTixMain.rClient.GetLogListForMail(BelteTixMain.bizimUser.UserCode, DateTime.Today, "Ticket", editedTicket.RecId);
                                        if (olog.Count > 0)
                                        {
                                            Thread thr = new Thread(mailgonder);
                                            thr.Start();
                                        }
                                    }
                                }

                                // Clearing newRow turns off the early return for the new-item row,
                                // and ClearColumnErrors removes the column error marks from the
                                // grid.
                                newRow = null;
                                bandedGridView1.ClearColumnErrors();


                                // The saved ticket is fetched again by the RecId the server
                                // returned. A new ticket replaces the last list entry; an edited
                                // one is found by RecId, and if no match is found the list is left
                                // as it is.
                                var oTicket = BelteTixMain.rClient.GetTicket(oMes.RecId);
                                if (islem == islemTipi.Yeni)
                                {
                                    ticketList[ticketList.Count - 1] = oTicket;
                                }
                                else
                                {
                                    int LFFocus = ticketList.FindIndex(p => p.RecId == oMes.RecId);
                                    if (LFFocus >= 0)
                                        ticketList[LFFocus] = oTicket;

                                }

                                #region tourdate güncelle

                                // The focused tour date in bandedGridView2 is fetched again and
                                // replaced in tourDateList. Any failure here, including having no
                                // focused tour date, is ignored and the ticket save still stands.
                                try
                                {
                                    var vTourDate = (TourDate)bandedGridView2.GetFocusedRow();
                                    int LnRecId = vTourDate.RecId;
                                    var oTourDate = BelteTixMain.rClient.GetTourDate(LnRecId);
                                    int LFFocus = tourDateList.FindIndex(p => p.RecId == LnRecId);
                                    if (LFFocus >= 0)
                                        tourDateList[LFFocus] = oTourDate;
                                    gridControl1.RefreshDataSource();
                                }
                                catch
                                {
                                }


                                #endregion
                                // Setting NoChange makes a later focus change skip this ticket
                                // instead of saving it again.
                                editedTicket.State = BelteTix.Data.State.NoChange;
                            }
                            else
                            {
                                // When the save is declined, the previous row is found by RecId
                                // and replaced with oldorjinalTicket, which was taken when that
                                // row gained focus, and then the row is redrawn.
                                Ticket oOldTicket = (Ticket)bandedGridView1.GetRow(e.PrevFocusedRowHandle);
                                int LFFocus = ticketList.FindIndex(p => p.RecId == oOldTicket.RecId);
                                if (LFFocus >= 0)
                                {
                                    ticketList[LFFocus] = oldorjinalTicket;
                                    bandedGridView1.RefreshRow(e.PrevFocusedRowHandle);
                                }
                            }

                        }
                        else
                        {
                            XtraMessageBox.Show(Ltmp);

                        }
                    }
                }
                if ((BelteTix.Data.Ticket)bandedGridView1.GetRow(e.FocusedRowHandle) != null)
                {
                    // oldorjinalTicket is taken after the save and reload, so the next declined
                    // edit restores the row as it was on arrival.
                    oldorjinalTicket = BelteTixMain.DataContractSerialization<BelteTix.Data.Ticket>((BelteTix.Data.Ticket)bandedGridView1.GetRow(e.FocusedRowHandle));
                }

            }


            // The detail grids follow the focused ticket. Customers leave out Deleted rows, while
            // charges and shops also leave out Deleted == 1 rows and keep only those with Approval
            // 1. Tour packages are fetched from the server by the tour's TourId, and only those
            // whose Passive is null or 0 are kept.
            Ticket vTicket = (Ticket)bandedGridView1.GetRow(e.FocusedRowHandle);
            if (vTicket != null)
            {
                ticketCommissionsBindingSource.DataSource = vTicket.TicketCommissions;

                ticketCustomersBindingSource.DataSource = vTicket.TicketCustomers.Where(p => p.State != BelteTix.Data.State.Deleted).ToList();
                ticketChargesBindingSource.DataSource = vTicket.TicketCharges.Where(p => p.Deleted != 1 && p.State != BelteTix.Data.State.Deleted && p.Approval == 1).ToList();
                ticketShopsBindingSource.DataSource = vTicket.TicketShops.Where(p => p.Deleted != 1 && p.State != BelteTix.Data.State.Deleted && p.Approval == 1).ToList();
                var LTPacket = BelteTixMain.rClient.GetTourPacketForTicket(vTicket.TourDate1.TourId.Value).Where(p => p.Passive.GetValueOrDefault() == 0).ToList();

                DoPacketFilter(LTPacket);

            }
            else
            {
                // With no ticket under focus, every detail source is emptied so no details from
                // the previous ticket stay on screen.
                ticketCommissionsBindingSource.DataSource = "";
                ticketCustomersBindingSource.DataSource = "";
                ticketChargesBindingSource.DataSource = "";
                ticketShopsBindingSource.DataSource = "";
                tourPacketBindingSource.DataSource = "";

            }

        }

        /// <summary>
        /// Runs only when a tour date is focused in bandedGridView2 and the new row object exists.
        /// Numeric fields start at 0, and the free flag, currency, transfer region and tour date
        /// come from that tour date.
        /// </summary>
        private void bandedGridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var objTourDate = (TourDate)bandedGridView2.GetFocusedRow();
            if (objTourDate != null)
            {
                var oTicket = (Ticket)bandedGridView1.GetRow(e.RowHandle);
                if (oTicket != null)
                {
                    oTicket.ShopControl = 0;
                    oTicket.TourDate = objTourDate.RecId;
                    oTicket.Free = objTourDate.Tour.Free;
                    oTicket.TourPrice = 0;
                    oTicket.Discount = 0;
                    oTicket.DiscountPlus = 0;
                    oTicket.NetPrice = 0;
                    oTicket.Adult = 0;
                    oTicket.Child = 0;
                    oTicket.Operator = BelteTixMain.RenlatorParamater.DefaultOperator.GetValueOrDefault();
                    oTicket.TransferTime = new DateTime(1900, 1, 1, 0, 0, 0);
                    oTicket.Baby = 0;
                    oTicket.Lock = 0;
                    oTicket.CollectAmount = 0;
                    oTicket.TransferRegionId = objTourDate.SubRegionId;
                    oTicket.ManuealTicket = 0;
                    // Serial and TicketNo are reset only when IsTicketOwnerForced is false;
                    // otherwise the new row keeps whatever values it already has.
                    if (BelteTixMain.RenlatorParamater.IsTicketOwnerForced == false)
                    {
                        oTicket.Serial = "";
                        oTicket.TicketNo = 0;
                    }
                    // The hotel lookup is filtered by the new ticket's TransferRegionId, the same
                    // way as on a focus change.
                    var LRegion = BelteTixMain.regionList.AsEnumerable().Where(cl => cl.SubRegionId == oTicket.TransferRegionId.Value).Select(cl => (int?)cl.RecId).ToList();
                    hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region)).Select(cl => new lk<string, string, int>(cl.HotelCode, cl.HotelName, cl.RecId)).ToList();
                    // Pickup, transfer, supplier and shop times all start from the same 1900-01-01
                    // midnight value.
                    var TransferTime = new DateTime(1900, 1, 1, 0, 0, 0);
                    oTicket.PickUpTime = TransferTime;

                    oTicket.TicketCustomers = new List<TicketCustomer>();
                    oTicket.TicketCommissions = new List<TicketCommission>();

                    oTicket.TicketShops = new List<TicketShop>();
                    oTicket.TicketCharges = new List<TicketCharge>();
                    List<TourCharge> LTourCharge = new List<TourCharge>();
                    // Charges are fetched by CurrentTourDate's tour, subregion and date, while the
                    // other defaults come from objTourDate, the row focused in bandedGridView2.
                    LTourCharge = BelteTixMain.rClient.GetChargeForTicket(CurrentTourDate.TourId.Value, CurrentTourDate.SubRegionId.Value, CurrentTourDate.TourDate1.Value);
                    foreach (var item in LTourCharge)
                    {
                        // A charge is added when ChargeType is 1, or when it is 2 and Necessary is
                        // 1, and Approval copies Necessary. For example, a type 1 charge with
                        // Necessary 0 is added with Approval 0, so it stays out of the
                        // approved-only charge grid; a type 2 charge with Necessary 0 is not added
                        // at all.
                        if (item.ChargeType == 1 || (item.ChargeType == 2 && item.Necessary == 1))
                        {
                            TicketCharge TicketCharge = new TicketCharge();
                            TicketCharge.Deleted = 0;
                            TicketCharge.State = BelteTix.Data.State.Passive;
                            TicketCharge.ServisId = item.ServisId;
                            // TicketId takes the RecId of the ticket that has not been saved yet.
                            TicketCharge.TicketId = oTicket.RecId;
                            TicketCharge.LocalInvoiceAmount = 0;
                            TicketCharge.InvoiceAmount = 0;
                            TicketCharge.SupplierId = item.SupplierId;
                            TicketCharge.TourChargeId = item.RecId;
                            TicketCharge.SaveType = 0;
                            TicketCharge.SupplierTime = TransferTime;
                            if (item.Necessary == 1)
                            {
                                TicketCharge.Approval = 1;
                            }
                            else
                            {
                                TicketCharge.Approval = 0;
                            }
                            TicketCharge.Amount = 0;
                            TicketCharge.Necessary = item.Necessary;
                            TicketCharge.ChargeType = item.ChargeType;
                            TicketCharge.Lock = 0;
                            oTicket.TicketCharges.Add(TicketCharge);
                        }
                    }
                    // The charge grid is refreshed only when the tour has charges; packages are
                    // always reloaded, and a package load failure just clears the package list.
                    if (LTourCharge.Count > 0)
                    {
                        ticketChargesBindingSource.DataSource =
                            oTicket.TicketCharges.Where(p => p.Deleted != 1 && p.State != BelteTix.Data.State.Deleted && p.Approval == 1).ToList();
                    }
                    try
                    {
                        var LTPacket = BelteTixMain.rClient.GetTourPacketForTicket(objTourDate.TourId.Value).Where(p => p.Passive.GetValueOrDefault() == 0).ToList();
                        DoPacketFilter(LTPacket);

                    }
                    catch
                    {
                        tourPacketBindingSource.DataSource = "";

                    }
                    // Shops follow the same rule as charges, using ShopType and Neccesary;
                    // ShopDate is the focused tour date's date, and OrderNumber starts at 0.
                    List<TourShop> LTourShop = new List<TourShop>();
                    LTourShop = BelteTixMain.rClient.GetShopForTicket(CurrentTourDate.TourId.Value, CurrentTourDate.SubRegionId.Value, CurrentTourDate.TourDate1.Value);
                    foreach (var item in LTourShop)
                    {
                        if (item.ShopType == 1 || (item.ShopType == 2 && item.Neccesary == 1))
                        {
                            TicketShop TicketShop = new TicketShop();
                            TicketShop.Deleted = 0;
                            TicketShop.State = BelteTix.Data.State.Passive;
                            TicketShop.Neccessary = item.Neccesary;
                            TicketShop.ShopId = item.ShopId;
                            TicketShop.ShopTime = TransferTime;
                            TicketShop.ShopType = item.ShopType;
                            TicketShop.TicketId = oTicket.RecId;
                            TicketShop.TourShopId = item.RecId;
                            TicketShop.ShopDate = objTourDate.TourDate1;
                            TicketShop.OrderNumber = 0;

                            if (item.Neccesary == 1)
                            {
                                TicketShop.Approval = 1;
                            }
                            else
                            {
                                TicketShop.Approval = 0;
                            }
                            oTicket.TicketShops.Add(TicketShop);
                        }
                    }
                    if (LTourShop.Count > 0)
                    {
                        // The shop grid shows only approved shops, the same as after a focus
                        // change.
                        ticketShopsBindingSource.DataSource = oTicket.TicketShops.Where(p => p.Deleted != 1 && p.State != BelteTix.Data.State.Deleted && p.Approval == 1).ToList();
                    }
                    oTicket.Currency = objTourDate.Tour.Currency;
                    oTicket.SalesDate = DateTime.Today;
                    oTicket.Deleted = 0;
                    // State Insert makes the next focus change set islem to islemTipi.Yeni and
                    // save the ticket without asking for confirmation.
                    oTicket.State = BelteTix.Data.State.Insert;
                    oTicket.CancelAdult = 0;
                    oTicket.CancelBaby = 0;
                    oTicket.CancelChild = 0;
                    // newRow holds this ticket until a successful save clears it.
                    newRow = oTicket;
                    // The customer source is bound to the ticket's own list rather than a filtered
                    // copy, unlike on a focus change.
                    ticketCustomersBindingSource.DataSource = oTicket.TicketCustomers;

                    gridControl6.RefreshDataSource();

                }
            }
        }
    }
}
