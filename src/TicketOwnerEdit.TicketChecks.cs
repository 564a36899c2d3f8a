/*
 * Supports a form for editing one ticket owner and the tickets in its main grid, bandedGridView1.
 * The form can start a drag from rows of gridView7 and reorder that grid's ticket shops by
 * OrderNumber. It validates a ticket, writing messages onto the matching grid columns, and can
 * email change-log entries. It also handles the arrival of the ticket list and binds the focused
 * ticket's detail lists. On close it saves the grid layouts, then saves the owner, or deletes it
 * and all its children when no tickets remain. The methods share form state: downHitInfo,
 * TicketInfoList, oTicketOwner, and the OwnerChanged and OwnerSaved flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Renlator.Library;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.WebApiClient;
using BelteTix.Integrations;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using System.Xml.Linq;
using System.Web;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using BelteTix.Samo;
using DevExpress.XtraEditors.Repository;
using Microsoft.CSharp;
using System.Linq.Expressions;

namespace BelteTix
{
    public partial class TicketOwnerEdit : DevExpress.XtraEditors.XtraForm
    {


        private void gridView7_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                // A drag starts only once the pointer leaves a rectangle the size of the system
                // drag threshold, centred on the point where downHitInfo was recorded. For
                // example, with a 4x4 drag size and a press at (100,50), moving to (103,50) stays
                // inside and nothing happens.
                Size dragSize = SystemInformation.DragSize;
                Rectangle r = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!r.Contains(new Point(e.X, e.Y)))
                {
                    // The recorded hit info is the drag payload. Clearing it afterwards means one
                    // press starts at most one drag, because later moves fail the null test above.
                    view.GridControl.DoDragDrop(downHitInfo, DragDropEffects.All);
                    downHitInfo = null;
                    // Marking the event handled stops the grid view from also processing this
                    // move.
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        private void GuideList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Layouts of five grids and the layout control are stored under this form's Name
            // before any saving of data.
            BelteTixMain.saveGrid(this.Name, this.gridControl3);
            BelteTixMain.saveGrid(this.Name, this.gridControl2);
            BelteTixMain.saveGrid(this.Name, this.gridControl4);
            BelteTixMain.saveGrid(this.Name, this.gridControl5);
            BelteTixMain.saveGrid(this.Name, this.gridControl6);
            BelteTixMain.savelayout(this.Name, layoutControl1);
            // The owner is written back only when something changed or the ticket list is empty.
            // The inner check skips owners whose id is 0, which the comment marks as new.
            if (OwnerChanged || TicketInfoList.Count == 0)
            {
                if (lnOwnerId != 0)
                {                       //Yeni sahip degilse 
                    oTicketOwner.Remark = Convert.ToString(this.textEdit2.EditValue);
                    // Modified is set first and is replaced by Deleted below when there are no
                    // tickets, so the remark text is sent in both cases.
                    oTicketOwner.State = State.Modified;
                    if (TicketInfoList.Count == 0)
                    {
                        //bilet yok ise silelim sahip silerse ona bagli biletler de gider
                        oTicketOwner.State = State.Deleted;
                        if (oTicketOwner.Tickets == null)
                        {
                            // A null Tickets collection becomes an empty list, so the loop below
                            // has nothing to mark and does not fail.
                            oTicketOwner.Tickets = new List<Ticket>();
                        }
                        foreach (var t in oTicketOwner.Tickets)
                        {
                            t.State = State.Deleted;
                            foreach (var tCustomer in t.TicketCustomers)
                            {
                                tCustomer.State = State.Deleted;
                            }
                            foreach (var tComm in t.TicketCommissions)
                            {
                                tComm.State = State.Deleted;
                            }
                            foreach (var tCharges in t.TicketCharges)
                            {
                                tCharges.State = State.Deleted;
                            }
                            foreach(var tShops in t.TicketShops)
                            {
                                tShops.State = State.Deleted;
                            }
                            // Collect rows already flagged Deleted == 1 keep their current State;
                            // every other collect is marked for deletion with its ticket.
                            foreach (var col in t.Collects)
                            {
                                if (col.Deleted != 1)
                                {
                                    col.State = State.Deleted;
                                }
                            }
                        }
                    }

                    // The whole owner graph goes to the server in one call. States set above tell
                    // the server which rows to update or delete.
                    BelteTixMain.rClient.UpdateTicketOwner(oTicketOwner, this.Name);
                    OwnerSaved = true;
                }
            }

            if (OwnerSaved)
            {
                // Only the first open TicketOwnerList found is refreshed, because of the break.
                // When none is open, nothing happens.
                foreach (Form frm in Application.OpenForms)
                {
                    if( frm.GetType() == typeof(TicketOwnerList) )
                    {
                        ((TicketOwnerList)frm).datayenile();
                        break;
                    }                    
                }
                
            }
        }

        private void GuideList1_KeyDown(object sender, KeyEventArgs e)
        {
            // The three key checks are independent ifs. Escape closes the form only when
            // bandedGridView1 has no column errors, so a ticket that failed validation keeps the
            // form open.
            if (e.KeyCode == Keys.Escape)
            {
                if (!this.bandedGridView1.HasColumnErrors)
                {
                    this.Close();
                }
            }
            if ((e.Control && e.KeyCode == Keys.F2))
            {
                // Ctrl+F2 copies the ticket only when kopyaYetkili is true; otherwise the key is
                // ignored.
                if (kopyaYetkili)
                {
                    CopyTicket();
                }
            }
            if(e.KeyCode == Keys.F1)
            {
                btnTicketPrint.PerformClick();
            }
        }

        /// <summary>
        /// Validates one ticket and returns all messages joined together; an empty string means it
        /// passed. Each failed check appends its text and puts the running string, not only its own
        /// text, on its column. For example, a ticket missing both currency and guide shows the
        /// currency message on colCurrency and both messages on colGuide.
        /// </summary>
        private String HataKontrol(Ticket oTic)
        {
            string str = "";
            // Old errors are cleared first so that columns corrected since the last check lose
            // their marks.
            bandedGridView1.ClearColumnErrors();
            // Convert turns a boxed null into 0, and Convert.ToString turns it into an empty
            // string, so a missing value fails the zero or empty checks below instead of throwing.
            int lnCurrency = Convert.ToInt32(oTic.Currency);
            int lnRecId = Convert.ToInt32(oTic.RecId);
            int lnGuide = Convert.ToInt32(oTic.Guide ?? 0);
            int manuelBilet = Convert.ToInt32((oTic.ManuealTicket ?? 0));
            int lnHotel = Convert.ToInt32(oTic.Hotel);
            int lnOperator = Convert.ToInt32(oTic.Operator ?? 0);
            int lnTour = Convert.ToInt32(oTic.TourDate);
            int lnFree = Convert.ToInt32(oTic.Free);
            string lcTicket = Convert.ToString(oTic.TicketNo);
            string lcCode1 = Convert.ToString(oTic.Code1);
            string lcCode2 = Convert.ToString(oTic.Code2);
            string lcCode3 = Convert.ToString(oTic.Code3);
            decimal lnbaby = Convert.ToDecimal(oTic.Baby);
            decimal lnchild = Convert.ToDecimal(oTic.Child);
            decimal lnAdult = Convert.ToDecimal(oTic.Adult);
            decimal ln_Tourprice = Convert.ToDecimal(oTic.TourPrice);
            decimal ln_netprice = Convert.ToDecimal(oTic.NetPrice);
            int tourId = oTic.TourDate1.TourId ?? 0;
            int subregionId = oTic.TourDate1.SubRegionId ?? 0;
            DateTime tourDate1 = oTic.TourDate1.TourDate1 == null ? DateTime.MinValue : (DateTime)oTic.TourDate1.TourDate1;
            // When the ticket's tour date has no tour id but does have a sub-region and a date,
            // the server is asked for a matching tour date. A null reply adds the
            // no-tour-on-this-date message.
            if(tourId == 0 && subregionId > 0 && tourDate1 > DateTime.MinValue)
            {
                TourDate tourDate = BelteTixMain.rClient.GetTourDateQuick(tourId, subregionId, tourDate1);
                if(tourDate == null)
                {
                    str += "Seçilen Tarihte Tur Yoktur...";
                    bandedGridView1.SetColumnError(this.colTour,str);
                }
            }

            if (lnTour == 0)
            {
                str += "Tur Bulunamadı...\r\n";
                bandedGridView1.SetColumnError(this.colTour,str);
            }
            else
            {
                // A tour date id without a loaded Tour returns straight away, so none of the later
                // checks run and only this message is returned.
                if (oTic.TourDate1.Tour == null)
                {
                    str += "Tur Bulunamadı...\r\n";
                    bandedGridView1.SetColumnError(this.colTour, str);
                    return str;
                }
                if (oTic.TourDate1.Tour.SupplierNecessary == 1)
                {
                    // A tour that requires a supplier needs at least one charge that is not
                    // deleted by flag or state, is approved, and has ChargeType 1.
                    if (oTic.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1 && p.ChargeType == 1).ToList().Count == 0)
                    {
                        str += "Bu tur için esnaf seçimi zorunludur...\r\n";
                        bandedGridView1.SetColumnError(this.colSuppliers, str);
                    }

                }
                if(oTic.TourDate1.Tour.ShopNecessary == 1)
                {
                    // The shop requirement is the same test applied to TicketShops with ShopType
                    // 1.
                    if(oTic.TicketShops.Where(p=> p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1 && p.ShopType == 1).ToList().Count == 0)
                    {
                        str += "Bu tur için mağaza seçimi zorunludur...\r\n";
                        bandedGridView1.SetColumnError(this.colShops,str);
                    }
                }
            }
            // In effect this fails only for currency 0, which includes a null Currency.
            if (string.IsNullOrEmpty(lnCurrency.ToString()) || lnCurrency == 0)
            {
                str += "Döviz cinsi seçiniz...\r\n";
                bandedGridView1.SetColumnError(this.colCurrency, str);
            }
            if (lnGuide == 0)
            {
                str += "Rehber Seçiniz...\r\n";
                bandedGridView1.SetColumnError(this.colGuide, str);
            }
            // A ticket number is required unless the ticket is flagged manual (ManuealTicket ==
            // 1).
            if (string.IsNullOrEmpty(lcTicket) && manuelBilet != 1)
            {
                str += "Bilet No Giriniz...\r\n";
                bandedGridView1.SetColumnError(this.colTicketNo, str);
            }
            if (lnHotel == 0)
            {
                str += "Hotel Seçiniz...\r\n";
                bandedGridView1.SetColumnError(this.colHotel, str);
            }
            if (lnOperator == 0)
            {
                str += "Operator Seçiniz...\r\n";
                bandedGridView1.SetColumnError(this.colOperator, str);
            }
            // Head count is child + baby + adult. For example, 0 + 0 + 0 fails, while 0 + 0.5 + 0
            // passes.
            if ((lnchild + lnbaby + lnAdult) <= 0)
            {
                str += "Kişi Giriniz...\r\n";
                bandedGridView1.SetColumnError(this.colChild1, str);
            }
            // Zero or negative tour and net prices are allowed only for tickets whose Free value
            // is nonzero.
            if (ln_Tourprice <= 0 && lnFree == 0)
            {
                str += "Bilet Tutarı 0...\r\n";
                bandedGridView1.SetColumnError(this.colTourPrice, str);
            }
            if (ln_netprice <= 0 && lnFree == 0)
            {
                str += "Net Tutar Hatalı...\r\n";
                bandedGridView1.SetColumnError(this.colNetPrice, str);
            }
            // Forced code fields for the Tickets table come from the shared caption list. The loop
            // stops at the first forced Code1, Code2 or Code3 that is empty, so caption then holds
            // that field's caption and only one such field is reported.
            List<CodeCaption> ccpList = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Tickets" && cl.Forced == 1).ToList();
            bool bulundu = false;
            string caption = "";
            foreach (CodeCaption cc in ccpList)
            {
                string fieldnm = cc.CodeName;
                caption = cc.Caption;
                if (fieldnm == "Code1")
                {
                    if (string.IsNullOrEmpty(lcCode1))
                    {
                        bulundu = true;
                        bandedGridView1.SetColumnError(this.colCode1,str);
                        break;
                    }
                }
                if (fieldnm == "Code2")
                {
                    if (string.IsNullOrEmpty(lcCode2))
                    {
                        bulundu = true;
                        bandedGridView1.SetColumnError(this.colCode2,str);
                        break;
                    }
                }
                if (fieldnm == "Code3")
                {
                    if (string.IsNullOrEmpty(lcCode3))
                    {
                        bulundu = true;
                        bandedGridView1.SetColumnError(this.colCode3,str);
                        break;
                    }
                }
            }
            if (bulundu)
            {
                str = str + "Lütfen " + caption + " Seçiniz...";
            }
            // Server-side checks on the ticket number run only for non-manual tickets and only
            // when the IsTicketOwnerForced parameter is on.
            if (oTic.ManuealTicket != 1 && BelteTixMain.RenlatorParamater.IsTicketOwnerForced)
            {
                if (BelteTixMain.RenlatorParamater.NoAddTicketEntry == 0)
                {
                    // When NoAddTicketEntry is 0, the server must confirm the number through
                    // IsTicketNoInAdd; otherwise the number is marked wrong.
                    if (!BelteTixMain.rClient.IsTicketNoInAdd(oTic))
                    {
                        str += "Bilet No Hatalı...\r\n";
                        bandedGridView1.SetColumnError(this.colTicketNo, str);
                    }
                }

                if(oTic.TicketNo != null)
                {
                    // Repetition is checked by number, serial, operator, guide and the ticket's
                    // own RecId.
                    if (BelteTixMain.rClient.IsTicketNoRepeated((int)oTic.TicketNo,Convert.ToString( oTic.Serial), Convert.ToInt32(oTic.Operator ?? 0), oTic.RecId, oTic.Guide ?? 0 ) )
                    {
                        str += "Aynı noda bilet var...";
                        bandedGridView1.SetColumnError(this.colTicketNo, str);
                    }
                }
            }
            return str;
        }

        void mailgonder()
        {
            String body = "";
            // Nothing is built or sent when olog is null or empty.
            if (olog != null)
            {

                if (olog.Count > 0)
                {
                    // Each log entry adds one labelled block, ending with a line of asterisks:
                    // record id, user, date, field names, new and old values and computer name.
                    foreach (AgencyLog datarow in olog)
                    {
                        body = body + "\n BİLET \n";
                        body = body + "\n Kayıt No  :" + datarow.MasterId.ToString();
                        body = body + "\n Kullanıcı :" + datarow.UserCode.ToString();
                        body = body + "\n Tarih     :" + datarow.ActionDate.ToString();
                        body = body + "\n Alan Adı  :" + datarow.FieldName.ToString();
                        body = body + "\n Alan Adı 2:" + datarow.LongName.ToString() + " \n";
                        body = body + "\r\n Yeni Değer:" + datarow.NewValue.ToString() + " \r\n";
                        body = body + "\r\n Eski Değer:" + datarow.OldValue.ToString() + " \r\n";
                        body = body + "\r\n Bilgisayar:" + datarow.PcName.ToString() + " \r\n";
                        body += "\n**************************************************************************\n";
                    }
                    bool bsl = false;
                    bool bsp = false;
                    // The SSL and port flags are true only when the stored parameter equals 1;
                    // null counts as 0.
                    if (Convert.ToInt32(BelteTixMain.RenlatorParamater.SslUse ?? 0) == 1)
                    {
                        bsl = true;
                    }
                    if (Convert.ToInt32(BelteTixMain.RenlatorParamater.PortUse ?? 0) == 1)
                    {
                        bsp = true;
                    }
                    // Any exception raised while sending, or while reading the port number for the
                    // call, is caught and dropped, so the caller goes on as if the mail were sent.
                    try
                    {
                        BelteTixMain.MailSent(BelteTixMain.RenlatorParamater.SmtpAdress, (int)BelteTixMain.RenlatorParamater.PortNo, bsp, bsl, BelteTixMain.RenlatorParamater.MailAddress, BelteTixMain.RenlatorParamater.Password, "Bilet Değiştirildi " + BelteTixMain.bizimUser.UserCode, body, BelteTixMain.RenlatorParamater.Clients);

                    }
                    catch { }
                }
            }
        }

        private void manuelbilet_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the manual-ticket check closes bandedGridView1's active editor, which posts
            // the edited value to the row.
            bandedGridView1.CloseEditor();
        }


        /// <summary>
        /// Moves one shop of the focused ticket from the gridView7 row at sourceRow to the row at
        /// targetRow by renumbering OrderNumber. Shops with state Deleted are skipped and keep
        /// their numbers. Nothing happens without a focused ticket or when both rows are the same.
        /// </summary>
        private void MoveRow(int sourceRow, int targetRow)
        {
            if (bandedGridView1.FocusedRowHandle < 0)
                return;
            TicketInfo tkt = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (tkt == null)
                return;
            Ticket oTicket = tkt.ticket;
            if (oTicket == null)
                return;
            if (sourceRow == targetRow)
                return;
            TicketShop sTicketShop = (TicketShop)this.gridView7.GetRow(targetRow);
            TicketShop fTicketShop = (TicketShop)this.gridView7.GetRow(sourceRow);
            int benimorderNumber = 0;
            int digeriorderNumber = 0;
            benimorderNumber = Convert.ToInt32(fTicketShop.OrderNumber);
            digeriorderNumber = Convert.ToInt32(sTicketShop.OrderNumber);
            // Moving down: shops numbered above the source, up to the target, move up by one, and
            // the moved shop takes the target number. For example, with orders 1,2,3,4, moving 1
            // to 3 gives 2→1, 3→2 and 1→3.
            if (benimorderNumber < digeriorderNumber)
            {
                foreach (TicketShop oSub in oTicket.TicketShops)
                {
                    int OrderNumber = 0;
                    if (oSub.State == State.Deleted)
                    {
                        continue;
                    }
                    OrderNumber = Convert.ToInt32(oSub.OrderNumber);
                    if ((OrderNumber > benimorderNumber && OrderNumber <= digeriorderNumber) || OrderNumber == benimorderNumber)
                    {
                        if (OrderNumber > benimorderNumber && OrderNumber <= digeriorderNumber)
                        {
                            OrderNumber = OrderNumber - 1;
                        }
                        else
                        {
                            if (OrderNumber == benimorderNumber)
                            {
                                OrderNumber = digeriorderNumber;
                            }
                        }
                        // New rows keep State.New so they are still inserted. Other changed rows
                        // and the ticket are marked Modified so that the save sends them.
                        if (oSub.State != State.New)
                        {
                            oSub.State = State.Modified;
                        }
                        if (oTicket.State != State.New)
                        {
                            oTicket.State = State.Modified;
                        }
                        oSub.OrderNumber = OrderNumber;
                    }
                }
            }
            // Moving up: shops numbered from the target up to just below the source move down by
            // one, and the moved shop takes the target number. For example, moving 4 to 2 gives
            // 2→3, 3→4 and 4→2.
            if (digeriorderNumber < benimorderNumber)
            {
                foreach (TicketShop oSub in oTicket.TicketShops)
                {
                    int OrderNumber = 0;
                    if (oSub.State == State.Deleted)
                    {
                        continue;
                    }
                    OrderNumber = Convert.ToInt32(oSub.OrderNumber);
                    if ((OrderNumber < benimorderNumber && OrderNumber >= digeriorderNumber) || OrderNumber == benimorderNumber)
                    {
                        if (OrderNumber < benimorderNumber && OrderNumber >= digeriorderNumber)
                        {
                            OrderNumber = OrderNumber + 1;
                        }
                        else
                        {
                            if (OrderNumber == benimorderNumber)
                            {
                                OrderNumber = digeriorderNumber;
                            }
                        }
                        if (oSub.State != State.New)
                        {
                            oSub.State = State.Modified;
                        }
                        if (oTicket.State != State.New)
                        {
                            oTicket.State = State.Modified;
                        }
                        oSub.OrderNumber = OrderNumber;
                    }
                }
            }
            // Sorting by OrderNumber and refreshing shows the rows in their new order.
            this.gridView7.Columns["OrderNumber"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            this.gridView7.RefreshData();
        }

        

        /// <summary>
        /// Receives the loaded ticket list, binds it to the main grid and focuses a row. It then
        /// fills the commission, customer, charge and shop lists from the focused ticket and
        /// filters its tour packets.
        /// </summary>
        private void oClient_GetTicketInfolist(List<TicketInfo> e)
        {
            TicketInfoList = e;
            if (TicketInfoList.Count > 0)
            {
                // Every RecId is sent in one call; the server's answer about vehicles is kept in
                // TicketId.
                List<int?> ticketIdList = TicketInfoList.Select(p => (int?)p.ticket.RecId).ToList<int?>();
                TicketId = BelteTixMain.rClient.isVehicleAddedTicketId(ticketIdList);
            }
            this.ticketInfoBindingSource.DataSource = e;
            // A positive LnTicketNo selects a row to focus: when LnSearchType is 0 it is matched
            // by ticket number, otherwise by RecId. Sorting is saved and cleared first so that the
            // list index from FindIndex can be used as the row handle, and it is restored after
            // the focus is set.
            if (this.LnTicketNo > 0)
            {
                GridColumnSortInfoCollection sorting = new GridColumnSortInfoCollection(bandedGridView1);
                foreach (GridColumnSortInfo sortColumn in bandedGridView1.SortInfo)
                {
                    sorting.Add(sortColumn);
                }
                bandedGridView1.SortInfo.Clear();
                int indexCount = 0;
                if (this.LnSearchType == 0)
                {
                    indexCount = TicketInfoList.FindIndex(p => p.ticket.TicketNo == this.LnTicketNo);
                }
                else
                {
                    indexCount = TicketInfoList.FindIndex(p => p.ticket.RecId == this.LnTicketNo);
                }
                bandedGridView1.FocusedRowHandle = indexCount;

                foreach (GridColumnSortInfo sortColumn in sorting)
                {
                    bandedGridView1.SortInfo.Add(sortColumn);
                }
            }
            else
            {
                // Without a requested ticket, focus goes to the new-item row so that the user can
                // start entering a ticket.
                bandedGridView1.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
            }
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            TicketInfo tkt = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (tkt == null)
                return;
            Ticket oTicket = tkt.ticket;
            if (oTicket == null)
                return;
            // Detail lists are filtered copies. Commissions and customers drop rows in state
            // Deleted; charges and shops also drop rows flagged Deleted and keep only approved
            // ones.
            ticketCommissionsBindingSource.DataSource = oTicket.TicketCommissions.Where(p => p.State != State.Deleted).ToList();
            ticketCustomersBindingSource.DataSource = oTicket.TicketCustomers.Where(p => p.State != State.Deleted).ToList();
            ticketChargesBindingSource.DataSource = oTicket.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
            ticketShopsBindingSource.DataSource = oTicket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();

            // Packets for the focused ticket's tour are kept when Passive is null or 0, then
            // passed on for filtering.
            List<TourPacket> alltourpackets = BelteTixMain.rClient.GetTourPacketForTicket((int)oTicket.TourDate1.TourId).Where(p=> p.Passive.GetValueOrDefault() == 0 ).ToList();            

            DoPacketFilter(alltourpackets);

        }

        
    }
}
