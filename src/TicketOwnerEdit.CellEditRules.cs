/*
 * Decides, each time bandedGridView1 is about to open a cell editor, whether that edit is blocked.
 * The rules run in sequence against the focused row's cells, its TicketInfo row object and, for
 * some columns, a server call that reports whether the ticket has been collected. Every rule can
 * only set e.Cancel to true and none sets it back, so an editor opens only when no rule objects.
 * The rules weigh the Lock and TourLock cells, locked charges, the tour's LockPax and ChangeTour
 * flags, the manual ticket and price flags, and whether the ticket's RecId is in TicketId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Columns;
using System.IO.Compression;
using BelteTix.Framework;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    public partial class TicketOwnerEdit : DevExpress.XtraEditors.XtraForm
    {
        private void bandedGridView1_ShowingEditor(object sender, CancelEventArgs e)
        {

            // The authority list must hold an entry for form TicketOwners with remark Genel,
            // because its RecId is read straight from the first match.
            int TicketOwners = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "TicketOwners" && cl.Remark == "Genel").Select(cl => new { cl.RecId }).FirstOrDefault().RecId;

            if (!BelteTixMain.YetkiKontrol("TicketOwners", TicketOwners, islemTipi.Yeni))
            {
              
             
            }

            if (bandedGridView1.FocusedRowHandle >= 0 || !bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
            {
                if (duzeltYetkili)
                {
                    
                  
                }
                else
                {
                    // Without duzeltYetkili, every row reaching this branch has its editor
                    // cancelled, whatever the later rules allow.
                    e.Cancel = true;
                }

                // An empty cell counts as 0 for both manual flags.
                Byte ManuelTicket = bandedGridView1.GetFocusedRowCellValue(colManuelTicket) == null ? Convert.ToByte(0) : Convert.ToByte(bandedGridView1.GetFocusedRowCellValue(colManuelTicket));
                Byte ManuelPrice = bandedGridView1.GetFocusedRowCellValue(colManuelPrice) == null ? Convert.ToByte(0) : Convert.ToByte(bandedGridView1.GetFocusedRowCellValue(colManuelPrice));

                //Biletvereni manuel işaretliyse ticket no cell
                if (ManuelTicket == 1)
                {
                    if (bandedGridView1.FocusedColumn == colTicketNo || bandedGridView1.FocusedColumn == colSerial)
                    {
                        e.Cancel = true;
                    }


                }
                //Kaydedilmiş fiyat manuel olmadığı için değişmez.
                if(ManuelPrice==0)
                {
                    // A null ManuelPrice reads as 0 above, so TourPrice can be edited only when
                    // the cell holds a non-zero value.
                    if (bandedGridView1.FocusedColumn == colTourPrice)
                    {
                        e.Cancel = true;
                    }
                }
            }


            //Kilitli tur cell
            if (bandedGridView1.FocusedColumn != colTour && bandedGridView1.FocusedColumn != colTourDate && bandedGridView1.FocusedColumn != colSubRegion)
            {
                if (bandedGridView1.FocusedRowHandle >= 0 || bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
                {
                    if (bandedGridView1.GetFocusedRowCellValue(colLock) != null)
                    {

                        // Both cells are cast directly, so once Lock is set it must hold an int
                        // and RecId must hold a non-null int.
                        int lck = (int)bandedGridView1.GetFocusedRowCellValue(colLock);
                        int RecId = (int)bandedGridView1.GetFocusedRowCellValue(colRecId1);

                        if (lck == 1)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // For a saved row that is not locked, when AllowEdit is false, the
                            // server is asked on every editor opening whether the ticket was
                            // collected, and a collected ticket cannot be edited in these columns.
                            if (RecId > 0)
                            {
                                if (!AllowEdit)
                                {
                                    bool kontrol = BelteTixMain.rClient.IsCollected(RecId);

                                    if (kontrol)
                                    {
                                        e.Cancel = true;
                                    }
                                }
                            }

                        }

                    }

                    if (bandedGridView1.GetFocusedRowCellValue(colTourLock) != null)
                    {
                        // TourLock is read as a short, unlike Lock, and a value of 1 blocks the
                        // same columns.
                        short lck = (short)bandedGridView1.GetFocusedRowCellValue(colTourLock);

                        if (lck == 1)
                        {
                            e.Cancel = true;
                        }
                    }

                }
            }

            //Tur Seçilmediyse kontrol
            if (bandedGridView1.FocusedColumn != colTour && bandedGridView1.FocusedColumn != colTourDate && bandedGridView1.FocusedColumn != colSubRegion)
            {
                // While the Tour cell of the focused row carries exactly this error text, every
                // other column is blocked.
                if (bandedGridView1.GetColumnError(colTour) == "Seçilen Tarihte Tur Yoktur...")
                {
                    e.Cancel = true;
                }


                int Tour = (bandedGridView1.GetFocusedRowCellValue(colTour) == null ? 0 : (int)bandedGridView1.GetFocusedRowCellValue(colTour));
                int SubRegion = (bandedGridView1.GetFocusedRowCellValue(colSubRegion) == null ? 0 : (int)bandedGridView1.GetFocusedRowCellValue(colSubRegion));
                DateTime TourDate = (bandedGridView1.GetFocusedRowCellValue(colTourDate) == null ? DateTime.MinValue : (DateTime)bandedGridView1.GetFocusedRowCellValue(colTourDate));

                // Example: Tour 5, SubRegion 0 and a set date still cancel, because all three
                // cells must be filled before any other column opens.
                if (Tour == 0 || SubRegion == 0 || TourDate == DateTime.MinValue)
                {
                    e.Cancel = true;
                }
            }

           
            // İndirim var ise indirim(+)'ı açtır

            if(bandedGridView1.FocusedRowHandle >= 0 )
            {
                decimal iskonto;
                iskonto = default(decimal);

                decimal iskonto_Plus;
                iskonto_Plus = default(decimal);

                if( bandedGridView1.GetFocusedRowCellValue(colDiscountPlus) != null)
                {
                    // iskonto holds DiscountPlus and iskonto_Plus holds Discount, so a positive
                    // value in one column blocks the other. For example, Discount 10 with
                    // DiscountPlus 0 leaves Discount editable and blocks DiscountPlus.
                    iskonto = Convert.ToDecimal(bandedGridView1.GetFocusedRowCellValue(colDiscountPlus));
                }


                if (bandedGridView1.GetFocusedRowCellValue(colDiscount) != null)
                {
                    iskonto_Plus = Convert.ToDecimal(bandedGridView1.GetFocusedRowCellValue(colDiscount));
                }

                if ( iskonto > 0 && bandedGridView1.FocusedColumn == colDiscount)
                {
                    e.Cancel = true;
                }

                if(iskonto_Plus > 0 && bandedGridView1.FocusedColumn == colDiscountPlus)
                {
                    e.Cancel = true;
                }

            }

            //Esnaf kilitli ise
            if (bandedGridView1.FocusedColumn == colAdult1 || bandedGridView1.FocusedColumn == colBaby1 || bandedGridView1.FocusedColumn == colChild1)
            {
                // Any exception in this block, such as one from a null focused row, is swallowed
                // and adds no cancellation.
                try
                {
                    TicketInfo tc = (TicketInfo)bandedGridView1.GetFocusedRow();
                    if (tc.ticket.RecId > 0)
                    {
                        // A saved ticket with any locked charge blocks the passenger counts and
                        // tells the user why.
                        if (tc.ticket.TicketCharges.Where(c => c.Lock == 1).ToList().Count > 0)
                        {
                            XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(this.Name, "esnaf kilitli"));
                            e.Cancel = true;
                        }
                    }
                    //bilet tarih kilitli ise
                    Ticket t = tc.ticket;
                    TourDate td = t.TourDate1;
                    int LockPax = Convert.IsDBNull(td.Tour.LockPax) ? 0 : Convert.ToInt32(td.Tour.LockPax);

                    // A LockPax of 1 on the ticket's tour blocks the counts for new and saved
                    // tickets alike, without a message.
                    if (LockPax == 1)
                    {
                        e.Cancel = true;

                    }

                }
                catch
                {

                }

            }


            if (bandedGridView1.FocusedColumn == colSubRegion)
            {
                try
                {
                    TicketInfo tc = (TicketInfo)bandedGridView1.GetFocusedRow();
                    if (tc.ticket.RecId > 0)
                    {
                        // The same locked-charge rule applies to SubRegion, but without a message.
                        if (tc.ticket.TicketCharges.Where(c => c.Lock == 1).ToList().Count > 0)
                        {
                            e.Cancel = true;
                        }
                    }

                }
                catch
                {

                }

            }

            // From here on the rules use the row object directly, so a null focused row ends the
            // checks.
            TicketInfo ti = (TicketInfo)bandedGridView1.GetFocusedRow();
            if (ti == null)
            {
                return;
            }

            // For a ticket whose RecId is in TicketId, only ManuelPrice stays open when the
            // ticket's ManuelPrice is 0 or null. Otherwise Discount, DiscountPlus, Currency and
            // TourPrice open as well.
            if (TicketId.Contains(ti.ticket.RecId))
            {
                if (bandedGridView1.FocusedColumn != colManuelPrice)
                {
                    if (ti.ticket.ManuelPrice.GetValueOrDefault() == 0)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if (bandedGridView1.FocusedColumn != colDiscount && bandedGridView1.FocusedColumn != colDiscountPlus && bandedGridView1.FocusedColumn != colCurrency && bandedGridView1.FocusedColumn != colTourPrice)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }


            if (bandedGridView1.FocusedColumn == colTour || bandedGridView1.FocusedColumn == colSubRegion)
            {
                // RecId is cast directly here, so the cell must not be null, and new rows with a
                // RecId of 0 or less skip the ChangeTour rule.
                int RecId = (int)bandedGridView1.GetFocusedRowCellValue(colRecId1);
                if (RecId > 0)
                {
                    // A null Tour skips the rule. Otherwise only a ChangeTour of 1 lets a saved
                    // ticket change its tour or subregion.
                    if (ti.ticket.TourDate1.Tour != null)
                    {
                        int ChangeTour = Convert.IsDBNull(ti.ticket.TourDate1.Tour.ChangeTour) ? 0 : Convert.ToInt32(ti.ticket.TourDate1.Tour.ChangeTour);

                        if (ChangeTour != 1)
                        {
                            e.Cancel = true;
                        }

                    }
                }
            }



            if (bandedGridView1.FocusedColumn == colTour)
            {
                int RecId = (int)bandedGridView1.GetFocusedRowCellValue(colRecId1);

                                
                // Unlike the earlier collected check, this one runs for every row, new ones
                // included, regardless of AllowEdit, and it warns the user.
                bool kontrol = BelteTixMain.rClient.IsCollected(RecId);

                if (kontrol)
                {
                    XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(this.Name, "Biletin Tahsilatı Yapılmış"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }

        }
    }
}
