/*
 * Keeps the focused ticket row's data in step with whatever cell the user just changed in the
 * ticket grid. The edited column picks which blocks run, and one edit can pass through several of
 * them. A tour or hotel edit loads the hotel pickup time and locks the packet column. A tour, date
 * or sub-region edit loads the tour date and rebuilds the ticket's charges and shops from the
 * server. Name, price, ticket-number and guide edits update the first customer, clamp values,
 * recompute the net price, check the ticket number and fill in the guide or operator. Several
 * checks return early, so blocks after them do not run for that edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BelteTix
{
    public partial class TicketOwnerEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs after a grid cell value is committed. Blocks are plain ifs rather than else-ifs, so
        /// an edit to colTour, for example, runs both the hotel-time block and the tour-date block.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Ticket oTicket;
            // The focused row's TicketInfo holds the ticket being edited. Cell reads below use
            // e.RowHandle in some places and FocusedRowHandle in others.
            TicketInfo T = ((TicketInfo)bandedGridView1.GetFocusedRow());
            if (e.Column == colHotel || e.Column == colTour)
            {
                // An empty tour or hotel cell reads as 0, and that 0 is passed to the server
                // lookup as it is.
                int lTour = bandedGridView1.GetRowCellValue(e.RowHandle, colTour) == null ? 0 : (int)bandedGridView1.GetRowCellValue(e.RowHandle, colTour);
                int lHotel = bandedGridView1.GetRowCellValue(e.RowHandle, colHotel) == null ? 0 : (int)bandedGridView1.GetRowCellValue(e.RowHandle, colHotel);
                // GetHotelTime gives the pickup time for this tour and hotel pair. When it returns
                // null, the ticket's existing times are left unchanged.
                HotelTime oHotelTime = BelteTixMain.rClient.GetHotelTime(lTour, lHotel);
                // If no tour matches lTour, lo is null and the packet column stays editable.
                Tour lo = BelteTixMain.tourList.FirstOrDefault(c => c.RecId == lTour);
                if (oHotelTime != null)
                {
                    // Pickup and transfer time both take the hotel's time.
                    T.ticket.PickUpTime = oHotelTime.Time;
                    T.ticket.TransferTime = oHotelTime.Time;
                }

                // The packet column stays editable unless the chosen tour has PersonBasedCalc ==
                // 1. For example, a tour with PersonBasedCalc 1 makes lb false and locks
                // colTourPacketId.
                bool lb = true;
                if (lo != null && lo.PersonBasedCalc == 1)
                {
                    lb = false;
                }
                colTourPacketId.OptionsColumn.AllowEdit = lb;
            }

            if (e.Column == colPickUpTime)
            {
                // Editing the pickup time copies it to the transfer time, so the two stay equal,
                // as they do after a hotel lookup.
                T.ticket.TransferTime = T.ticket.PickUpTime;
            }

            if ((T == null))
            {
                return;
            }
            else
            {
                oTicket = T.ticket;
            }

            if ((oTicket == null))
            {
                return;
            }

            // Changing the transfer region narrows the hotel lookup to hotels in that region's
            // sub-regions. Clearing the cell empties the lookup.
            if ((e.Column == colTransferRegionId))
            {
                if (e.Value == null)
                {
                    hotelBindingSource.DataSource = "";
                }
                else
                {
                    // Regions whose SubRegionId equals the cell value are collected. For example,
                    // if regions 3 and 7 have SubRegionId 12 and the cell holds 12, LRegion is {3,
                    // 7} and only hotels with Region 3 or 7 are listed.
                    List<int?> LRegion = BelteTixMain.regionList.AsEnumerable().Where(cl => cl.SubRegionId == (int)bandedGridView1.GetFocusedRowCellValue(colTransferRegionId)).Select(cl => (int?)cl.RecId).ToList();
                    hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region)).Select(cl => new lk<string, string, int>(cl.HotelCode, cl.HotelName, cl.RecId)).ToList();
                }
            }

            TourDate oTourDate = null;
            // Tour, date and sub-region together identify a tour date. Changing any of them
            // reloads it and rebuilds the ticket's charges and shops.
            if ((e.Column == colTour || e.Column == colTourDate || e.Column == colSubRegion))
            {
                int lTour = bandedGridView1.GetRowCellValue(e.RowHandle, colTour) == null ? 0 : (int)bandedGridView1.GetRowCellValue(e.RowHandle, colTour);
                int lSubRegion = bandedGridView1.GetRowCellValue(e.RowHandle, colSubRegion) == null ? 0 : (int)bandedGridView1.GetRowCellValue(e.RowHandle, colSubRegion);
                DateTime lTourDate = bandedGridView1.GetRowCellValue(e.RowHandle, colTourDate) == null ? DateTime.MinValue : (DateTime)bandedGridView1.GetRowCellValue(e.RowHandle, colTourDate);
                // All three values must be set: tour > 0, sub-region > 0 and a date after
                // DateTime.MinValue. Otherwise nothing in this block runs.
                if (lTour > 0 && lSubRegion > 0 && lTourDate > DateTime.MinValue)
                {
                    // TourDate1 is replaced with an empty TourDate before the lookup. If the
                    // lookup fails and the method returns, the ticket keeps that empty object
                    // rather than its earlier tour date.
                    oTicket.TourDate1 = new TourDate();
                    // A null result means there is no departure on that date. The error is put on
                    // colTour, focus moves there, and the method stops.
                    oTourDate = BelteTixMain.rClient.GetTourDateQuick(lTour, lSubRegion, lTourDate);
                    if (oTourDate == null)
                    {
                        bandedGridView1.SetColumnError(colTour, "Seçilen Tarihte Tur Yoktur...");
                        bandedGridView1.FocusedColumn = colTour;
                        return;
                    }

                    if (oTourDate != null)
                    {
                        // A Lock value of 1 gives the same colTour error and stops. Any other
                        // value, null included, clears the column error by setting an empty
                        // string.
                        int? lLock = oTourDate.Lock == null ? (int?)null : (int)oTourDate.Lock;
                        if (lLock == 1)
                        {
                            bandedGridView1.SetColumnError(colTour, "Seçilen Tarihte Tur Yoktur...");
                            return;
                        }
                        else
                            bandedGridView1.SetColumnError(colTour, "");
                        // The ticket takes the found tour date, its tour and the tour's Free flag.
                        // A null Free stays null.
                        oTicket.TourDate1 = oTourDate;
                        oTicket.TourDate1.Tour = oTourDate.Tour;
                        oTicket.Free = oTourDate.Tour.Free == null ? (int?)null : (int)oTourDate.Tour.Free;
                        if (!string.IsNullOrEmpty(Convert.ToString(oTicket.Currency)))
                        {
                            oTicket.Currency = oTourDate.Tour.Currency;
                            oTicket.TourDate = oTourDate.RecId;
                        }

                        // Tickets that already exist (not State.New) are checked on the server
                        // before any charge or shop is removed. If a charge or shop is already
                        // used elsewhere, a message names the first use, the list entry for this
                        // ticket is put back to orjinalTicket, and the method returns.
                        if (oTicket.State != State.New)
                        {
                            if (oTicket.TicketCharges.Count > 0)
                            {
                                // GetDeletableTicketCharge returns the uses that block deletion,
                                // and only the first one's TableName is shown.
                                List<CanDeletedInfo> lCanDeletedInfo = BelteTixMain.rClient.GetDeletableTicketCharge(oTicket.TicketCharges.Select(c => c.RecId).ToList(), false);
                                if (lCanDeletedInfo.Count > 0)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(this.Name, "Bilet masrafı kullanılmıştır :", false) + Environment.NewLine + lCanDeletedInfo[0].TableName.ToString());
                                    // The ticket is matched by RecId. FindIndex gives -1 when
                                    // there is no match, and then nothing is restored.
                                    int lindex = TicketInfoList.FindIndex(p => p.ticket.RecId == oTicket.RecId);
                                    if (lindex >= 0)
                                    {
                                        TicketInfoList[lindex].ticket = orjinalTicket;
                                    }
                                    return;
                                }
                            }
                            List<string> lDeleteShopped = new List<string>();
                            if (oTicket.TicketShops.Count > 0)
                            {
                                lDeleteShopped = BelteTixMain.rClient.GetDeletableTicketShop(oTicket.TicketShops, false);
                            }
                            if (lDeleteShopped.Count > 0)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(this.Name, "Bilet mağazası kullanılmıştır :", false) + Environment.NewLine + lDeleteShopped[0]);
                                int lindex = TicketInfoList.FindIndex(p => p.ticket.RecId == oTicket.RecId);
                                if (lindex >= 0)
                                {
                                    TicketInfoList[lindex].ticket = orjinalTicket;
                                }
                                return;
                            }
                        }

                        // New charges are removed outright, and stored ones are flagged Deleted.
                        // Each removal shifts later items left, so the index is i -
                        // individualCount. For example, with [New, Saved, New]: at i=0 item 0 is
                        // removed and the count becomes 1; at i=1 index 0 (Saved) is flagged
                        // Deleted; at i=2 index 1 (New) is removed. dRowCount is taken before the
                        // loop, so it runs once per original item.
                        int individualCount = 0;
                        Int32 dRowCount = oTicket.TicketCharges.Count;
                        for (int i = 0; i < dRowCount; i++)
                        {
                            if (oTicket.TicketCharges[i - individualCount].State == State.New)
                            {
                                oTicket.TicketCharges.Remove(oTicket.TicketCharges[i - individualCount]);
                                individualCount += 1;
                            }
                            else
                                oTicket.TicketCharges[i - individualCount].State = State.Deleted;
                        }
                        // The supplier summary string is cleared, and every commission is flagged
                        // Deleted.
                        oTicket.Suppliers = "";
                        foreach (var ssd in oTicket.TicketCommissions)
                        {
                            ssd.State = State.Deleted;
                        }

                        List<TourCharge> loTourCharge = new List<TourCharge>();
                        // The casts on TourId, SubRegionId and TourDate1 throw
                        // InvalidOperationException if the tour date has null in any of them.
                        loTourCharge = BelteTixMain.rClient.GetChargeForTicket((int)oTourDate.TourId, (int)oTourDate.SubRegionId, (DateTime)oTourDate.TourDate1);

                        // The fixed time 1900-01-01 00:00 becomes the SupplierTime of each new
                        // charge and the ShopTime of each new shop.
                        DateTime lTime = new DateTime(1900, 1, 1, 0, 0, 0, 0);
                        foreach (TourCharge lo in loTourCharge)
                        {
                            // && binds tighter than ||. So TicketAndPersonelCharge charges are
                            // always added, while OnlyTicketCharge charges are added only when
                            // Necessary == 1.
                            if (lo.ChargeType == (int)ChargeTypeEnum.TicketAndPersonelCharge || lo.ChargeType == (int)ChargeTypeEnum.OnlyTicketCharge && lo.Necessary == 1)
                            {
                                // New charges start as State.Added with zero amounts. Approval
                                // copies Necessary, and the charge grid shows only Approval == 1,
                                // so only necessary charges appear there.
                                TicketCharge lCharge = new TicketCharge();
                                lCharge.Deleted = 0;
                                lCharge.State = State.Added;
                                lCharge.LocalInvoiceAmount = 0;
                                lCharge.SupplierTime = lTime;
                                lCharge.InvoiceAmount = 0;
                                lCharge.ServisId = lo.ServisId;
                                lCharge.TicketId = oTicket.RecId;
                                lCharge.SupplierId = lo.SupplierId;
                                lCharge.TourChargeId = lo.RecId;
                                lCharge.Approval = lo.Necessary == 1 ? 1 : 0; //DEFAULT NECCESARY TOUR CHARGE
                                lCharge.ChargeType = lo.ChargeType;
                                lCharge.Amount = 0; //MIKTAR
                                lCharge.Necessary = lo.Necessary;
                                lCharge.SaveType = (short?)BelteTix.Data.EnumChargeSaveType.Insert;
                                lCharge.Lock = 0;
                                oTicket.TicketCharges.Add(lCharge);
                            }
                        }

                        // This is the same removal scheme as for charges, applied to the ticket's
                        // shops.
                        individualCount = 0;
                        dRowCount = oTicket.TicketShops.Count;
                        for (int i = 0; i < dRowCount; i++)
                        {
                            if (oTicket.TicketShops[i - individualCount].State == State.New)
                            {
                                oTicket.TicketShops.Remove(oTicket.TicketShops[i - individualCount]);
                                individualCount += 1;
                            }
                            else
                                oTicket.TicketShops[i - individualCount].State = State.Deleted;
                        }
                        oTicket.Shops = "";
                        foreach (var ssd in oTicket.TicketCommissions)
                        {
                            ssd.State = State.Deleted;
                        }


                        List<TourShop> loTourShop = new List<TourShop>();
                        loTourShop = BelteTixMain.rClient.GetShopForTicket((int)oTourDate.TourId, (int)oTourDate.SubRegionId, (DateTime)oTourDate.TourDate1);

                        foreach (TourShop lo in loTourShop)
                        {
                            // MandatoryAndOptional shops are always added. OptionalOnly shops are
                            // added only when Neccesary == 1.
                            if (lo.ShopType == (int)BelteTix.Data.EnumShopType.MandatoryAndOptional ||
                                (lo.ShopType == (int)BelteTix.Data.EnumShopType.OptionalOnly && lo.Neccesary == 1))
                            {
                                TicketShop lTicketShop = new TicketShop();
                                lTicketShop.Deleted = 0;
                                lTicketShop.State = State.Added;
                                lTicketShop.Neccessary = lo.Neccesary;
                                lTicketShop.TicketId = oTicket.RecId;
                                lTicketShop.ShopId = lo.ShopId;
                                lTicketShop.ShopDate = oTourDate.TourDate1;
                                // Approval follows Neccesary as it does for charges, and the shop
                                // date is the tour date.
                                lTicketShop.Approval = lo.Neccesary == 1 ? (short)1 : (short)0; //DEFAULT NECCESARY TOUR CHARGE
                                lTicketShop.ShopTime = lTime;
                                lTicketShop.ShopType = lo.ShopType;
                                lTicketShop.TourShopId = lo.RecId;
                                lTicketShop.OrderNumber = 0;
                              
                                oTicket.TicketShops.Add(lTicketShop);
                            }
                        }

                        int loRegion = 0;
                        if (e.Column == colSubRegion)
                        {
                            oTicket.TransferRegionId = (bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colSubRegion) == null ? 0 : (int)bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colSubRegion));
                            loRegion = (int)oTicket.TransferRegionId;
                        }
                        else
                        {
                            loRegion = bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTransferRegionId) == null ? 0 : (int)bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTransferRegionId);
                        }


                        oTicket.TransferRegionId = oTourDate.SubRegionId;
                        // The hotel lookup is rebuilt from the transfer-region cell in the same
                        // way as when that column is edited directly.
                        List<int?> LRegion = BelteTixMain.regionList.AsEnumerable().Where(cl => cl.SubRegionId == (int)bandedGridView1.GetFocusedRowCellValue(colTransferRegionId)).Select(cl => (int?)cl.RecId).ToList();
                        hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region)).Select(cl => new lk<string, string, int>(cl.HotelCode, cl.HotelName, cl.RecId)).ToList();
                    }
                    else
                    {
                        bandedGridView1.SetColumnError(colTour, "Seçilen Tarihte Tur Yoktur...");
                    }

                    // Only tickets that are not new are flagged Modified, so a new ticket keeps
                    // State.New.
                    if (oTicket.State != State.New)
                        oTicket.State = State.Modified;

                    // The detail grids get freshly filtered lists. Shops and charges are hidden
                    // when Deleted == 1, when their State is Deleted, or when Approval is not 1.
                    // Commissions are filtered only by State.
                    ticketShopsBindingSource.DataSource = oTicket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                    ticketChargesBindingSource.DataSource = oTicket.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                    ticketCommissionsBindingSource.DataSource = oTicket.TicketCommissions.Where(p => p.State != State.Deleted).ToList();

                    if (oTourDate != null)
                    {
                        // Only packets that are not passive are offered, and a null Passive counts
                        // as 0. DoPacketFilter then applies this list.
                        List<TourPacket> ltourpacket = BelteTixMain.rClient.GetTourPacketForTicket((int)oTicket.TourDate1.TourId).Where(p => p.Passive.GetValueOrDefault() == 0).ToList();
                        DoPacketFilter(ltourpacket);
                    }

                    // The three detail grids are refreshed after their binding sources get new
                    // lists.
                    gridControl2.RefreshDataSource();
                    gridControl5.RefreshDataSource();
                    gridControl6.RefreshDataSource();
                }
                if (e.Column == colTransferRegionId)
                {
                    if (e.Value == null)
                    {
                        hotelBindingSource.DataSource = "";
                    }
                    else
                    {
                        List<int?> LRegion = BelteTixMain.regionList.AsEnumerable().Where(cl => cl.SubRegionId == (int)bandedGridView1.GetFocusedRowCellValue(colTransferRegionId)).Select(cl => (int?)cl.RecId).ToList();
                        hotelBindingSource.DataSource = BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region)).Select(cl => new lk<string, string, int>(cl.HotelCode, cl.HotelName, cl.RecId)).ToList();
                    }
                }
            }

            // Setting Free to 1 only refreshes the detail grids and packets. Packets are reloaded
            // only when TourDate1 is loaded with a tour.
            if (e.Column == colFree)
            {
                // An empty Free cell reads as 0, and 0 leaves everything unchanged.
                int lo = bandedGridView1.GetRowCellValue(e.RowHandle, colFree) == null ? 0 : (int)bandedGridView1.GetRowCellValue(e.RowHandle, colFree);
                if (lo == 1)
                {
                    ticketShopsBindingSource.DataSource = oTicket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                    ticketChargesBindingSource.DataSource = oTicket.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                    ticketCommissionsBindingSource.DataSource = oTicket.TicketCommissions.Where(p => p.State != State.Deleted).ToList();

                    if (oTicket.TourDate1 != null && Convert.ToInt32(oTicket.TourDate1.TourId) > 0)
                    {
                        List<TourPacket> ltourpacket = BelteTixMain.rClient.GetTourPacketForTicket((int)oTicket.TourDate1.TourId).Where(p => p.Passive.GetValueOrDefault() == 0).ToList();
                        DoPacketFilter(ltourpacket);
                    }

                    gridControl2.RefreshDataSource();
                    gridControl5.RefreshDataSource();
                    gridControl6.RefreshDataSource();
                }

            }

            // Every edit that gets this far marks a stored ticket Modified, whichever column
            // changed.
            if (oTicket.State != State.New)
                oTicket.State = State.Modified;

            // Name and title edits reach the customer record only when the customer entry type is
            // FullEntry.
            if (e.Column == colTCName || e.Column == colTCSurName || e.Column == colTCTitler)
            {
                if (BelteTixMain.RenlatorParamater.CustomerEntryType == (int)BelteTix.Data.EnumCustomerEntryType.FullEntry)
                {
                    // A ticket with no customers gets one new customer, which holds only the field
                    // just edited. The link and the customer both start as State.New.
                    if (T.ticket.TicketCustomers.Count == 0)
                    {
                        TicketCustomer lTicketCustomer = new TicketCustomer();
                        Customer lCustomer = new Customer();
                        if (e.Column == colTCName)
                        {
                            // A cleared cell stores null.
                            lCustomer.FirstName = e.Value == null ? null : e.Value.ToString();
                        }
                        if (e.Column == colTCTitler)
                        {
                            lCustomer.Titler = e.Value == null ? null : e.Value.ToString();
                        }
                        if (e.Column == colTCSurName)
                        {
                            lCustomer.LastName = e.Value == null ? null : e.Value.ToString();
                        }

                        lCustomer.State = State.New;
                        lTicketCustomer.Customer1 = lCustomer;
                        lTicketCustomer.State = State.New;

                        T.ticket.TicketCustomers.Add(lTicketCustomer);
                    }
                    else
                    {
                        // When customers exist, only the first one is updated. It is flagged
                        // Modified unless it is still New.
                        if (T.ticket.TicketCustomers[0].State != State.New)
                        {
                            T.ticket.TicketCustomers[0].State = State.Modified;
                            T.ticket.TicketCustomers[0].Customer1.State = State.Modified;
                        }

                        if (e.Column == colTCName)
                        {
                            T.ticket.TicketCustomers[0].Customer1.FirstName = e.Value == null ? null : e.Value.ToString();
                        }
                        if (e.Column == colTCTitler)
                        {
                            T.ticket.TicketCustomers[0].Customer1.Titler = e.Value == null ? null : e.Value.ToString();
                        }
                        if (e.Column == colTCSurName)
                        {
                            T.ticket.TicketCustomers[0].Customer1.LastName = e.Value == null ? null : e.Value.ToString();
                        }
                    }
                }
            }

            // These columns are compared by their Name strings. A null value becomes today for the
            // sales date and 0 for the other columns.
            if (e.Column.Name == "colTourPrice" || e.Column.Name == "colDiscount" || e.Column.Name == "colAdult1" ||
                                                      e.Column.Name == "colChild1" || e.Column.Name == "colAdult1" || e.Column.Name == "colBaby1" || e.Column.Name == "BabyAge2" || e.Column.Name == "colSalesDate")
            {
                if (e.Value == null) //eğer değer NUll set et
                {
                    if (e.Column.Name == "colSalesDate")
                    {
                        bandedGridView1.SetFocusedRowCellValue(e.Column, DateTime.Today);
                    }
                    else
                    {
                        bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
                    }
                }
                else //null değilse ve tarih değilse Negatif olup olmama bak
                {
                    if (e.Column.Name != "colSalesDate")
                    {
                        // A negative amount is reset to 0. For example, -5 becomes 0, while 5 is
                        // left as it is.
                        if (Convert.ToDecimal(e.Value) < 0)
                        {
                            bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
                        }
                    }
                }
            }
            if (e.Column == colDiscount || e.Column == colDiscountPlus || e.Column == colTourPrice || e.Column == colCurrency)
            {
                // The net price is the tour price minus the discount, plus the extra discount and
                // the extra price, with a null extra price counting as 0. For example, 100 - 10 +
                // 5 + 0 = 95.
                oTicket.NetPrice = oTicket.TourPrice - oTicket.Discount + oTicket.DiscountPlus + oTicket.ExtraPrice.GetValueOrDefault();
            }
            
            if (e.Column == colSerial || e.Column == colTicketNo)
            {
                int bilet = 0;
                string biletseri = Convert.ToString(bandedGridView1.GetFocusedRowCellValue(colSerial));
                // Convert.ToDateTime(null) returns DateTime.MinValue. So an empty sales date
                // leaves bilet at 0 even when a number is entered.
                DateTime biletinTarihi = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colSalesDate));
                if (bandedGridView1.GetFocusedRowCellValue(colTicketNo) != null && biletinTarihi > DateTime.MinValue)
                {
                    bilet = (int)bandedGridView1.GetFocusedRowCellValue(colTicketNo);
                }

                // If a ticket-add record matches the number, serial and date, its guide is written
                // to the guide cell.
                TicketAdd oTicketAdd = BelteTixMain.rClient.GetTicketAddEqualTicNo(bilet, biletseri, biletinTarihi);
                if (oTicket != null)
                {
                    if (oTicketAdd != null)
                    {
                        bandedGridView1.SetFocusedRowCellValue(colGuide, oTicketAdd.GuideId);
                    }
                }

                if (oTicket != null)
                {
                    // Ticket numbers are checked only when they are greater than 0 and the ticket
                    // is not manual (ManuealTicket != 1).
                    if (oTicket.TicketNo.GetValueOrDefault() > 0 && oTicket.ManuealTicket != 1)
                    {

                        // Under the Entering setting, the number must belong to a ticket add.
                        // Otherwise a message is shown and the method stops.
                        if (BelteTixMain.RenlatorParamater.NoAddTicketEntry == (int)BelteTix.Data.EnumNoAddTicketEntry.Entering)
                        {
                            if (!BelteTixMain.rClient.IsTicketNoInAdd(oTicket))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(this.Name, "Bilet No Hatalı...", false));
                                return;
                            }
                        }
                        // The repeat check uses number, serial, operator and guide, and passes the
                        // ticket's own RecId. When a repeat is found, a message is shown and the
                        // method stops.
                        if (BelteTixMain.rClient.IsTicketNoRepeated((int)oTicket.TicketNo, Convert.ToString(oTicket.Serial), Convert.ToInt32(oTicket.Operator.GetValueOrDefault()), oTicket.RecId, oTicket.Guide.GetValueOrDefault()))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(this.Name, "Aynı noda bilet var...", false));
                            return;
                        }
                    }
                }
            }

            if (e.Column == colGuide)
            {
                // With OperatorFromAdd set to Won, choosing a guide takes the operator from that
                // guide's ticket add. A result of 0 or less leaves the operator unchanged.
                if (BelteTixMain.RenlatorParamater.OperatorFromAdd == (int)BelteTix.Data.EnumOperatorFromAdd.Won)
                {
                    if (e.Value != null)
                    {
                        int loperator = BelteTixMain.rClient.GetTicketAddOperator((int)e.Value);
                        if (loperator > 0)
                        {
                            oTicket.Operator = loperator;
                        }
                    }
                }
            }
        }

    }
}
